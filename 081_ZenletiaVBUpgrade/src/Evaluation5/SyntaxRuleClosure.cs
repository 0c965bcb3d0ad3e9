using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MigrationSymbols;
namespace Zenletia.VBUpgrade.Evaluation5
{
    /// <summary>
    /// A closure whose behavior is chosen by closureid: ids 0 to 5 each pair an argument matcher
    /// with a body in apply, and the same object also receives every numbered continuation through
    /// call. The environment given to the constructor is the one the bodies extend with their
    /// argument frames and write to through defineVariable and setVariable.
    /// </summary>
    [System.Serializable]
    public  class SyntaxRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Matcher for closure id 5. It succeeds only for an argument list of exactly one element:
        /// the test rejects nil and any list whose cdr is not nil. For (a) the result is a new
        /// frame binding X to a; for () or (a b) it is the empty stream, which apply treats as a
        /// failed match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        			
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr 
                          != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The frame starts from PairFrame.nil, so it holds this one binding; the element
                // is cast to Flowable as it stands, without evaluation.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for closure id 5. It reads none of its bindings and returns the shared EmptyAtom,
        /// so the rule's only effect is the argument-count check done by BindSingleArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnUnitValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return SExpressionAtoms.EmptyAtom;
        
        }
        
        /// <summary>
        /// Matcher for closure id 2. It needs exactly two arguments, counted with Length, and binds
        /// the first to Decl and the second to IsTypeAForm in a new frame. For (d f) the frame
        /// holds Decl = d and IsTypeAForm = f; one or three arguments give the empty stream.
        /// DefineAndRunSetup and the closures it creates read both names from the adjoined
        /// environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        						
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Decl, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // Step to the second cell so that exp.car is the second argument.
                exp = exp.cdr;
                                
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.IsTypeAForm, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;            				
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }        
            
        }
        
        /// <summary>
        /// Body for closure id 2. It defines Result as nil in the environment that already holds
        /// Decl and IsTypeAForm, builds closures with ids 3 and 4 over that same environment, and
        /// applies the value bound to TryCatch to the two-element list of those closures. Whatever
        /// those closures store in Result is what the method returns once the call has been forced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndRunSetup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.Result, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            // Closure 3 expects no arguments and closure 4 expects two, bound to ExceptionMessage
            // and StackTrace. Both capture env, so they see Decl, IsTypeAForm and the Result
            // binding made on the line above. The call's result is forced and discarded; only the
            // side effect on Result matters.
            env.lookupVariable(MigrationSymbols.TryCatch).apply(new Zenletia.VBUpgrade.Evaluation5.SyntaxRuleClosure(3, env, globals).crossCons(new Zenletia.VBUpgrade.Evaluation5.SyntaxRuleClosure(4, env, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // Read after the forced call, so it returns the value stored by closure 3 or closure
            // 4, or the nil defined above if neither stored one.
            return env.lookupVariable(MigrationSymbols.Result);
        }
        
        /// <summary>
        /// Matcher for closure id 4. It needs exactly two arguments and binds them in order to
        /// ExceptionMessage and StackTrace; any other count yields the empty stream and sends apply
        /// to its fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNamedPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        						
            if (exp.Length() == 2) {
                // The first argument goes to ExceptionMessage before exp is advanced to the second
                // cell.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ExceptionMessage, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                                
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.StackTrace, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;            				
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }        
            
        }
        
        /// <summary>
        /// Body for closure id 4. It forwards to ComposeAndStoreResult with the environment that
        /// holds the two bound arguments and, through the captured environment, Decl and
        /// CurrentSubName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunComposedAction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ComposeAndStoreResult(env, globals);
        }
        
        /// <summary>
        /// Logs an error and then stores a value in Result. The log text is the atom
        /// UntranslatedStatementError joined by StringAppend to what Format returns for the list
        /// nil, AtTildeText and the value of Decl, and LogMessage receives that text together with
        /// the value of VbLogLevelError. Result is then set to what LogAndGetEwi returns for the
        /// values of LogmUntranslatedStatement and CurrentSubName, and that set call is the
        /// method's result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeAndStoreResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The logging call's result is discarded, so it is forced here to make the call run
            // before Result is set on the next line. The nested order is: Format first, then
            // StringAppend, then LogMessage.
            env.lookupVariable(MigrationSymbols.LogMessage).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SExpressionAtoms.UntranslatedStatementError).crossCons(env.lookupVariable(MigrationSymbols.Format).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SExpressionAtoms.AtTildeText).crossCons(env.lookupVariable(MigrationSymbols.Decl).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.VbLogLevelError).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // Result is updated with setVariable, not defined, so it relies on the binding
            // DefineAndRunSetup created in the environment this closure captured.
            return env.setVariable(MigrationSymbols.Result, env.lookupVariable(MigrationSymbols.LogAndGetEwi).apply(env.lookupVariable(MigrationSymbols.LogmUntranslatedStatement).crossCons(env.lookupVariable(MigrationSymbols.CurrentSubName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
        }
        
        /// <summary>
        /// Body for closure id 3, which apply only runs for an empty argument list. It stores the
        /// value from MatchFirstAlternative in Result, then tests IsTypeAForm: a head equal to
        /// Globals.FALSE returns TRUE, and any other head applies the callable that
        /// MUtils.the_sexecuting builds from AdvanceFile and the value of AdvanceControl to an
        /// empty list and returns that result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Forcing the set makes Result hold the matched value before IsTypeAForm is tested, so
            // the order of the two steps does not depend on when the returned stream would
            // otherwise be read.
            env.setVariable(MigrationSymbols.Result, MatchFirstAlternative(env, globals)).forceAllSolutions();
            
            // The test compares the head by reference with Globals.FALSE, so only that object
            // takes the TRUE branch; every other head leads to the AdvanceFile call.
            return (env.lookupVariable(MigrationSymbols.IsTypeAForm).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)  ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.AdvanceFile, env.lookupVariable(MigrationSymbols.AdvanceControl)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        
        /// <summary>
        /// Computes a value from Decl and picks one of two shapes. The value of SeqAmpersand is
        /// applied to Decl and the value of ResultArrow to that result, and the first solution is
        /// the subject. If the subject has SeqKeyword as functor, its arguments come back as a
        /// SegmentAtom through Rest; otherwise BindFallbackFrame binds the subject itself to Else
        /// and it is returned unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // getHead keeps only the first solution of the ResultArrow call; any further solutions
            // are not matched.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(MigrationSymbols.ResultArrow).apply(env.lookupVariable(MigrationSymbols.SeqAmpersand).apply(env.lookupVariable(MigrationSymbols.Decl).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnRender;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            // The SeqKeyword shape is tried first; the fallback is reached only when that match
            // yields the empty stream.
            returnRender = MatchFunctorBody( exp, cframe, env,  globals);
            if (returnRender != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {			    
                // Adjoining the first frame makes Rest visible by name, so the lookup below reads
                // the segment just built.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)returnRender.getHead());          
                
                // For a subject with SeqKeyword as functor and fields (a b), this returns the
                // segment (a b), without the functor.
                return env.lookupVariable(MigrationSymbols.Rest);
            }
            else
            {
                // BindFallbackFrame has no test of its own: it binds Else to the subject whatever
                // its shape, with a fresh PairFrame.nil as the starting frame.
                returnRender = BindFallbackFrame(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env,  globals);
                if (returnRender != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {			    
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)returnRender.getHead());          
            
                    // The Else binding is the subject itself, so this branch returns the
                    // ResultArrow result as it came.
                    return env.lookupVariable(MigrationSymbols.Else);
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(SExpressionAtoms.MatchCaseText);
                }
            }
                                            
        }
				
        /// <summary>
        /// Catch-all pattern for MatchFirstAlternative: binds Else to expr with no check of its
        /// shape and returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFallbackFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Else, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr));
            return cframe;
        }

        /// <summary>
        /// Succeeds when exp is a compound whose functor is SeqKeyword, which
        /// wfeFunctorCheckExpression reports by returning non-null. The check runs twice, once to
        /// test and once to take the value; the cdr of that value drops the functor and leaves the
        /// argument list for ExtractBodyFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null result from wfeFunctorCheckExpression means the functor is not SeqKeyword,
            // and the method fails with the empty stream.
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.SeqKeyword) != null)
            {
                // The checked value is cast to Compound before its cdr is taken below.
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.SeqKeyword));
                return ExtractBodyFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,  globals);
                                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes exp as both the segment start and the current position, the calling form every
        /// segment binder in this class uses.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractBodyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentBody(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Rest to a SegmentAtom running from exp to the end of the list, with nil as its
        /// end, so it succeeds for any argument list; a field list that is nil gives a segment from
        /// nil to nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                                                                            Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));        
        }
        
        /// <summary>
        /// Matcher for closure id 1. It uses the same exactly-one-argument test as
        /// BindSingleArgument and binds the argument to Properties. RunMainProgram copies that
        /// value into NewPropertySegment, and each pass checks for a SegmentAtom, so any other kind
        /// of value lets every pass fall through without a rewrite.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        			
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr 
                          != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // For (p) the frame holds Properties = p; nothing about p is checked here.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Properties, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for closure id 1. It seeds NewPropertySegment from Properties, runs eight rewrite
        /// passes in a fixed order and returns the final NewPropertySegment. Each pass reads the
        /// current value, rewrites it at its first match and writes it back, so later passes see
        /// earlier rewrites. The order matters: RunInnerRules keys on an IsMdiFormName TRUE
        /// property that ApplyCounterUpdate later removes, and the passes keyed on MdiChildName run
        /// after RunSequenceRules has dropped its HelpContextIdName element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunMainProgram(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.NewPropertySegment, env.lookupVariable(MigrationSymbols.Properties))).forceAllSolutions();
            
            // First pass: drops the first property whose fields start with HelpContextIdName and
            // stores a value built from its second field in CurrentFormHelpContextIds.
            RunSequenceRules(env, globals).forceAllSolutions();
            // Second pass: inserts a StartUpPositionName property right after the first
            // MdiChildName TRUE property that has no three-field StartUpPositionName property
            // after it.
            RunCounterRules(env, globals).forceAllSolutions();
            // Third pass: removes a three-field PictureName property found after an MdiChildName
            // TRUE property.
            RunRepeatingRules(env, globals).forceAllSolutions();
            // Fourth pass: removes a three-field PictureName property found after an IsMdiFormName
            // TRUE property; it must run before ApplyCounterUpdate removes that IsMdiFormName
            // element.
            RunInnerRules(env, globals).forceAllSolutions();
            // Fifth pass: inserts a ScrollBarsName TRUE property after the first MdiChildName TRUE
            // property for which TestPatternAbsence finds no three-field ScrollBarsName property.
            RunStringRules(env, globals).forceAllSolutions();
            // Sixth pass: removes a property whose first field is a StringAtom of a fixed
            // eight-character shape and stores its second field in CurrentFormIsMdichild.
            RunOptionalTail(env, globals).forceAllSolutions();
            // Seventh pass: removes the first three-field HasResourcesName property and stores its
            // second field in CurrentFormHasResources.
            RunDelimitedTail(env, globals).forceAllSolutions();
            // Last pass: removes the first three-field IsMdiFormName property and sets
            // CurrentFormIsMdi to TRUE, or sets it to FALSE when there is none.
            ApplyCounterUpdate(env, globals).forceAllSolutions();
            // Passes that find no match return nil without writing, so this is the value written
            // by the last pass that did match, or the copy of Properties if none did.
            return env.lookupVariable(MigrationSymbols.NewPropertySegment);            
           
        }
        
        /// <summary>
        /// Last rewrite pass. It splits NewPropertySegment into Before, one three-field
        /// VbPropKeyword property whose first field is IsMdiFormName, and After. On a match
        /// StoreCollectedResult drops that property and sets CurrentFormIsMdi to TRUE; without one
        /// CurrentFormIsMdi is set to FALSE, so unlike the other passes this one writes a variable
        /// on both paths.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCounterUpdate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the first solution of the lookup is matched; a NewPropertySegment that is not a
            // SegmentAtom makes MatchSegmentAtom fail at once, which takes the FALSE branch.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(MigrationSymbols.NewPropertySegment).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnRender;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            // The search starts from an empty frame; the frames it yields carry Before, Value,
            // DefaultFlag1 and After.
            returnRender = MatchSegmentAtom( exp, cframe, env,  globals);
            if (returnRender != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {			    
                // Only the first frame is adjoined; later splits, held behind the interleaved
                // promise, are never forced, so at most one IsMdiFormName element is removed per
                // call.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)returnRender.getHead());          
            
                // StoreCollectedResult reads Before and After from the environment just extended.
                return StoreCollectedResult(env, globals);
            }
            else
            {
                cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead());          
           
                // FALSE records that no three-field IsMdiFormName property was found in the list.
                return env.setVariable(MigrationSymbols.CurrentFormIsMdi, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            }
                        
        }
        
         /// <summary>
         /// Rebuilds the list without the matched element by applying Segment to Before followed by
         /// After, so for (a P b) with P matched the new segment holds (a b). The rebuilt segment
         /// is written first and forced, because that call's result is discarded; the TRUE flag
         /// write is what ApplyCounterUpdate returns.
         /// </summary>
         public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreCollectedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {        
            // crossAppend splices the cells of both segments rather than nesting them, so the
            // result is one flat list.
            env.setVariable(MigrationSymbols.NewPropertySegment, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Before).crossAppend(env.lookupVariable(MigrationSymbols.After).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // The flag is set to TRUE regardless of the matched property's second field, bound as
            // Value.
            return env.setVariable(MigrationSymbols.CurrentFormIsMdi, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
        }


        /// <summary>
        /// Type test for the rewrite input: only a SegmentAtom is searched, through the cell list
        /// that segmentValue returns; any other value fails with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
               // The scan starts from the list of the segment, not from the segment atom itself.
               return CollectSegmentFrames(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env,  globals);
                                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the scan with both the segment start and the scan position at the head of the
        /// list, so Before begins empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSegmentFrames(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return CollectSegmentsInto(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Finds a split of exp into Before, one matching element, and After. Before is a
        /// SegmentAtom from iseg up to the cell at exp; the loop tests the element at exp and, on
        /// failure, widens Before by one cell and moves on. For (a P b) the tries are: Before = ()
        /// with a, then Before = (a) with P, which matches. The first success is returned with a
        /// promise that, when forced, resumes one cell further, so later splits are produced
        /// lazily.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSegmentsInto(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                                                             Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
            // acframe keeps the frame from before Before is bound, so a resumed scan binds Before
            // afresh instead of on top of this binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame acframe = cframe;        
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newSegment;
            
            
            // newSegment is kept in a local because setEnd widens it in place below; the binding
            // in cframe refers to the same object, so each try sees the widened prefix.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Before, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(newSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp))));
            
            // The loop stops at the first matching cell or at the end of the list.
            while (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // A non-empty result means the element at exp matched; Before is not widened after
                // this return, so the frames in result keep Before ending at exp.
                if (( result = MatchRemainingSegments(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Label 28 in call resumes with state[0].cdr, the cell after the matched
                    // element, reusing iseg and acframe, so the resumed Before is a new
                    // SegmentAtom starting where this one did.
                    return result
                           .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 28, new System.Object[]{exp, iseg, acframe, env, globals }));                
                }
                
                // Widen Before over the element that just failed and move the scan to the next
                // cell.
                newSegment.setEnd(exp = exp.cdr);
            }            
            // After the loop exp is nil, and MatchRemainingSegments fails on nil, so a list
            // without a matching element yields the empty stream.
            return MatchRemainingSegments(exp, cframe, env, globals);                        
        }
        
        
        /// <summary>
        /// Matches the element at exp.car against the property pattern and, for every frame that
        /// produces, continues with label 27, which binds After to the cells after that element. A
        /// nil exp has no element to test and fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {                                          
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The state array holds exp.cdr, env and globals in the order label 27 reads them;
                // the frame reaches it as the flatmap argument.
                return MatchFunctorSegment(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 27, new System.Object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
         /// <summary>
         /// Entry for the trailing variable: passes exp as both start and position, as
         /// BindSegmentAtom expects.
         /// </summary>
         public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFirstSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentAtom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds After to every cell from exp to the end of the list, so it matches any tail
        /// including an empty one; for (a P b) with P matched it binds (b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.After, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));        
        }
        
        /// <summary>
        /// Accepts only a compound whose functor is VbPropKeyword and hands its field list, without
        /// the functor, to MatchFunctorArityThree; other values give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword) != null)
            {
                // The value is fetched a second time after the null test, then cast to Compound so
                // its cdr can be taken.
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword));
                return MatchFunctorArityThree(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,  globals);
                                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        
        /// <summary>
        /// Requires exactly three fields with IsMdiFormName first. The first field is only compared
        /// with equalp and not bound; the second becomes Value and the third DefaultFlag1. For
        /// fields (IsMdiFormName v f) the frame gains Value = v and DefaultFlag1 = f, while a
        /// two-field form fails the length test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArityThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
            // Length is checked before car is read, so the three cdr steps below always have cells
            // under them.
            if (exp.Length() == 3 && exp.car.equalp(SExpressionAtoms.IsMdiFormName))
            {
                exp = exp.cdr;
                // exp now points at the second field, bound to Value.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.DefaultFlag1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
         
        /// <summary>
        /// Seventh pass. It scans NewPropertySegment for a three-field VbPropKeyword property whose
        /// first field is HasResourcesName, splitting the list into Before, that element and After.
        /// On a match StoreAppendedResult drops the element and copies its second field to
        /// CurrentFormHasResources; without one it returns nil and writes nothing, so
        /// CurrentFormHasResources keeps whatever value it had.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunDelimitedTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The pass reads the value left by the sixth pass, not the original Properties.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(MigrationSymbols.NewPropertySegment).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnRender;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            // The match starts from an empty frame and yields Before, Value, DefaultFlag1 and
            // After.
            returnRender = MatchTailSegment( exp, cframe, env,  globals);
            if (returnRender != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {			    
                // Only the first split is used; later ones stay behind the unforced promise, so
                // one HasResourcesName element is removed per call.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)returnRender.getHead());          
                
                // StoreAppendedResult reads Before, After and Value from the extended environment.
                return StoreAppendedResult(env, globals);
            }
            else
            {
                cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                
                // RunMainProgram forces and drops this nil, so a pass that finds nothing leaves
                // NewPropertySegment as it was.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
                                           
        }
        
         /// <summary>
         /// Writes Before followed by After back as the new segment, removing the HasResourcesName
         /// element, and then sets CurrentFormHasResources to the element's second field. For
         /// fields (HasResourcesName TRUE d) the variable becomes TRUE; the third field, bound to
         /// DefaultFlag1, is not stored.
         /// </summary>
         public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreAppendedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {                    
            // Forced because the result of this write is discarded; it must happen before the flag
            // write that is returned.
            env.setVariable(MigrationSymbols.NewPropertySegment, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Before).crossAppend(env.lookupVariable(MigrationSymbols.After).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // Value is the second field of the matched property, as bound by
            // MatchTailFunctorArity.
            return env.setVariable(MigrationSymbols.CurrentFormHasResources, env.lookupVariable(MigrationSymbols.Value));
        }      
        
        /// <summary>
        /// Same SegmentAtom test as the other passes, leading into the HasResourcesName search.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
               return CollectTailSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env,  globals);
                                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the HasResourcesName scan with an empty Before.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return CollectTailSegments(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// The same prefix scan as CollectSegmentsInto, with MatchTailRemainder testing each
        /// element and label 26 resuming the scan; each solution carries Before, Value,
        /// DefaultFlag1 and After.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectTailSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                                                             Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
            // Saved before Before is bound, so label 26 can restart from a frame without that
            // binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame acframe = cframe;
            
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newSegment;
            
            // Before starts empty, from iseg to the current cell, and is widened in place as the
            // scan moves on.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Before, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(newSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp))));
            
            while (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The first cell whose element matches ends the loop with a result.
                if (( result = MatchTailRemainder(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Label 26 resumes the scan one cell past exp with the original iseg and
                    // acframe.
                    return result                        
                           .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 26, new System.Object[]{exp, iseg, acframe, env, globals }));
                }
                
                // Widen Before over the failed element and move on.
                newSegment.setEnd(exp = exp.cdr);
            }            
            
            // Reached only when no element matched; with exp now nil this returns the empty
            // stream.
            return MatchTailRemainder( exp, cframe, env, globals);                        
        }
        
        
        /// <summary>
        /// Tests the element at exp.car for the HasResourcesName shape and passes each resulting
        /// frame to label 25, which binds After to the following cells.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {                                          
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // exp.cdr is stored for label 25, because After must start after the matched
                // element, not at it.
                return MatchTailFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 25, new System.Object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
         /// <summary>
         /// Entry for the After binding of the seventh pass, with start and position both at exp.
         /// </summary>
         public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectTailFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindTailSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds After to the cells after the matched HasResourcesName element, up to the end of
        /// the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.After, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));        
        }
        
        /// <summary>
        /// Strips the VbPropKeyword functor and tests the remaining fields against the
        /// HasResourcesName shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword) != null)
            {
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword));
                return MatchTailFunctorArity(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,  globals);
                                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        
        /// <summary>
        /// Exactly three fields with HasResourcesName first; Value and DefaultFlag1 take the second
        /// and third fields. A two- or four-field property fails on the Length test even when its
        /// first field matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFunctorArity(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
            // The count test comes first, so the reads of the following cells have cells under
            // them.
            if (exp.Length() == 3 && exp.car.equalp(SExpressionAtoms.HasResourcesName))
            {
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.DefaultFlag1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Sixth pass. It looks for a VbPropKeyword property whose first field is a StringAtom of a
        /// fixed eight-character shape and that has exactly two more fields, then drops it and
        /// stores its second field in CurrentFormIsMdichild. The property test is split across
        /// MatchOptionalFunctor, MatchStringPattern and MatchOptionalPair, chained through labels
        /// 22 and 23. Without a match it returns nil and changes nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunOptionalTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(MigrationSymbols.NewPropertySegment).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnRender;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            // The candidate frames carry Before, Value, DefaultFlag1 and After.
            returnRender = MatchOptionalSegment( exp, cframe, env,  globals);
            if (returnRender != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {			    
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)returnRender.getHead());          
            
                // Only the first frame is used; one matching element is removed per call.
                return StoreOptionalResult(env, globals);
            }
            else
            {
                cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                
                // A nil return tells RunMainProgram nothing; it is forced and dropped, and no
                // variable is written on this path.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
                        
        }
        
        /// <summary>
        /// Removes the matched element by joining Before and After, then sets CurrentFormIsMdichild
        /// to the bound Value, which is the property's second field.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreOptionalResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {        
            // The rebuilt segment is written and forced before the flag, because this write's
            // result is discarded.
            env.setVariable(MigrationSymbols.NewPropertySegment, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Before).crossAppend(env.lookupVariable(MigrationSymbols.After).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // For fields (s v f) with s the matching string, CurrentFormIsMdichild becomes v.
            return env.setVariable(MigrationSymbols.CurrentFormIsMdichild, env.lookupVariable(MigrationSymbols.Value));
        }
        
        /// <summary>
        /// Only a SegmentAtom is scanned; any other NewPropertySegment skips the pass.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
               return CollectOptionalFirst(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env,  globals);
                                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the sixth pass scan with an empty Before.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectOptionalFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return CollectOptionalSegments(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Prefix scan for the sixth pass: Before grows by one cell per failed try, and label 24
        /// resumes after the first success from the next cell.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectOptionalSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                                                             Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
            // Frame without Before, kept for the resumed scan of label 24.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame acframe = cframe;
            
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newSegment;
            
            // newSegment is widened in place by setEnd below, and the frame refers to the same
            // object.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Before, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(newSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp))));
            
            while (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // A non-empty result ends the loop at the first matching element.
                if (( result = CollectOptionalRemainder(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The interleaved promise yields the later splits only if the caller forces
                    // past the first solution.
                    return result
                        .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 24, new System.Object[]{exp, iseg, acframe, env, globals }));                        
                }
                
                // Widen Before over the failed element and advance exp.
                newSegment.setEnd(exp = exp.cdr);
            }            
            // With exp at nil this fails, so a list without a matching element gives the empty
            // stream.
            return CollectOptionalRemainder(exp, cframe, env, globals);                        
        }
        
        
        /// <summary>
        /// Tests the element at exp.car and hands each frame to label 23, which binds After to the
        /// following cells.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectOptionalRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {                                          
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The stored exp.cdr is where After will start.
                return MatchOptionalFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new System.Object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
         /// <summary>
         /// Entry for the After binding of the sixth pass.
         /// </summary>
         public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectOptionalHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindOptionalSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds After to everything after the matched element; an element at the end of the list
        /// gives an empty After.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOptionalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.After, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));        
        }
        
        /// <summary>
        /// The field count is not checked here: the fields go to CollectOptionalTail, which tests
        /// the first field as a string and leaves the count to MatchOptionalPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword) != null)
            {
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword));
                // The cdr of the checked form drops the functor, so the field list starts at the
                // string.
                return CollectOptionalTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,  globals);
                                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        
        /// <summary>
        /// Splits the fields into the first one, tested by MatchStringPattern, and the rest, which
        /// label 22 passes to MatchOptionalPair with each frame. An empty field list fails here,
        /// before exp.car is read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectOptionalTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The stored exp.cdr is the two fields after the string, which label 22 binds to
                // Value and DefaultFlag1.
                return MatchStringPattern(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22,
                       								 new System.Object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
         
        /// <summary>
        /// Requires exactly two fields after the string: the first becomes Value and the second
        /// DefaultFlag1. With the string the property has three fields; for (s v f) the frame gains
        /// Value = v and DefaultFlag1 = f, while (s v) or (s v f g) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
            // Length is checked first, so both car reads below have cells under them.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.DefaultFlag1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
                        
        /// <summary>
        /// Only a StringAtom passes; its text is turned into a list of character atoms by
        /// toCharList so it can be checked cell by cell. A symbol or other atom fails, whatever its
        /// spelling.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
                // The character list is matched with the incoming frame; the string test binds
                // nothing.
                return MatchStringCharacters(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks a fixed eight-character shape: the list must have length 8, position 0 must equal
        /// CharM, 1 CharDUpper, 3 CharC, 4 CharH, 6 CharL and 7 CharD, while positions 2 and 5 are
        /// not tested and may hold any character. No variable is bound, so on success the incoming
        /// frame comes back unchanged. A seven- or nine-character string fails on the length test
        /// before any character is read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringCharacters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The length test comes first, so every later exp.car read has a cell under it.
            if (exp.Length() == 8 && exp.car.equalp(SExpressionAtoms.CharM))
            {
                exp = exp.cdr;
                if (exp.car.equalp(SExpressionAtoms.CharDUpper))
                {
                    exp = exp.cdr;
                    // Two steps in a row pass over position 2 without testing it.
                    exp = exp.cdr;
                    if (exp.car.equalp(SExpressionAtoms.CharC))
                    {
                        exp = exp.cdr;
                        if (exp.car.equalp(SExpressionAtoms.CharH)) 
                        {
                            exp = exp.cdr;
                            // Two steps again: position 5 is not tested.
                            exp = exp.cdr;
                            if (exp.car.equalp(SExpressionAtoms.CharL)) 
                            {
                                exp = exp.cdr;
                                if (exp.car.equalp(SExpressionAtoms.CharD)) 
                                {
                                    exp = exp.cdr;
                                    // All six tested positions matched; the frame passes through
                                    // unchanged.
                                    return cframe;
                                }
                                else
                                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                            }
                            else
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Fifth pass. MatchNegatedPattern splits the list into S0, an MdiChildName TRUE property
        /// whose third field becomes DefValue0, and S1; label 21 then keeps only frames for which
        /// NegateMatch gives TRUE, that is where TestPatternAbsence finds no three-field
        /// ScrollBarsName property. On the first such frame the list is rebuilt as S0, the
        /// MdiChildName property built again from the same fields, a new ScrollBarsName TRUE
        /// property, and S1. For (a M b) this gives (a M' SB b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunStringRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(MigrationSymbols.NewPropertySegment).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnRender;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The negation test runs on each candidate frame through flatmap with label 21; frames
            // that fail it contribute no solution.
            returnRender = MatchNegatedPattern( exp, cframe, env,  globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new System.Object[] { env, globals }));                        
            // A non-empty result means at least one MdiChildName position passed both the positive
            // match and the negated test.
            if (returnRender != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {			    
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)returnRender.getHead());          
                
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound scrollBarsArgs;
                // CachedCompound54 is a static slot on SExpressionAtoms: the argument list
                // (ScrollBarsName TRUE) is built on the first match and reused afterwards, so
                // every rewrite shares that one list object.
                if (SExpressionAtoms.CachedCompound54 != null) scrollBarsArgs = SExpressionAtoms.CachedCompound54;
                else
                {
                    scrollBarsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SExpressionAtoms.ScrollBarsName, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    SExpressionAtoms.CachedCompound54 = scrollBarsArgs;
                }
                // The MdiChildName property is rebuilt from MdiChildName, TRUE and DefValue0 and
                // followed by the new ScrollBarsName property, whose field list holds two items;
                // S1 is spliced in after both with crossAppend.
                return env.setVariable(MigrationSymbols.NewPropertySegment, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.S0).crossAppend(env.lookupVariable(MigrationSymbols.VbPropKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SExpressionAtoms.MdiChildName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(env.lookupVariable(MigrationSymbols.DefValue0).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.VbPropKeyword).apply(scrollBarsArgs, null, globals).crossCons(env.lookupVariable(MigrationSymbols.S1).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals));
            }
            else
            {
                cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;                
                // No candidate passed; the nil result is forced and dropped, and
                // NewPropertySegment stays as it was.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        
        
        /// <summary>
        /// Inverts TestPatternAbsence: FALSE when a ScrollBarsName property was found, TRUE when
        /// none was. Label 21 keeps the candidate frame only on TRUE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegateMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        
            // The head is compared by reference with Globals.FALSE, so only that object counts as
            // not found.
            return (TestPatternAbsence(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) : (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
        }
        
        /// <summary>
        /// Entry for the positive part of the fifth pass; the negated part is applied by
        /// RunStringRules through label 21.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchPatternSegmentAtom(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Builds a segment from S1 followed by S2 and checks it for a three-field ScrollBars
        /// property at any position. It returns TRUE as soon as any split matches, and FALSE
        /// otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestPatternAbsence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // S1 and S2 are looked up in the environment that label 21 built by adjoining the
            // candidate frame, and Segment joins them into one value; getHead keeps its first
            // solution.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.S1).crossAppend(env.lookupVariable(MigrationSymbols.S2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnRender;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only emptiness is tested; the T1 and T2 bindings produced by the scan are built and
            // then dropped.
            returnRender = MatchPatternSegment( exp, cframe, env,  globals);
            
            if (returnRender != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {			    
                // Returns the Globals objects themselves, which NegateMatch compares by reference.
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;                
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            
        }
		
        /// <summary>
        /// Entry for the ScrollBarsName search over the joined segment; a value that is not a
        /// SegmentAtom counts as no match, which NegateMatch turns into TRUE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
               return CollectPatternSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env,  globals);
                                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the ScrollBarsName scan with an empty T1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectPatternSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return CollectPatternSegments(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Prefix scan binding T1 to the cells before the candidate and retrying one cell further
        /// on each failure; label 19 resumes it. TestPatternAbsence only checks whether any split
        /// exists.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectPatternSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                                                             Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
            // Frame without T1, kept for the resume of label 19.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame acframe = cframe;
        
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newSegment;
            
            // T1 is widened in place by setEnd as the scan moves on.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.T1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(newSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp))));
            
            while (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // A non-empty result means the element at exp is a three-field ScrollBarsName
                // property.
                if (( result = CollectPatternRemainder(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The promise for later splits is never forced by TestPatternAbsence, which
                    // stops at the first.
                    return result
                           .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 19, new System.Object[]{exp, iseg, acframe, env, globals }));                
                }
                
                // Widen T1 over the failed element and advance.
                newSegment.setEnd(exp = exp.cdr);
            }                        
            // At nil this fails, so a segment with no ScrollBarsName property yields the empty
            // stream and thus FALSE.
            return CollectPatternRemainder(exp, cframe, env, globals);                        
        }
        
        
        /// <summary>
        /// Tests the element at exp.car for the ScrollBarsName shape and passes each frame to label
        /// 18, which binds T2 to the remaining cells.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectPatternRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {                                          
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // exp.cdr is where T2 will start, right after the ScrollBarsName element.
                return MatchPatternFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new System.Object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
         /// <summary>
         /// Binds T2 to a segment covering every element after ScrollBars. An empty tail or a
         /// longer tail also matches.
         /// </summary>
         public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame arrives from label 18 as the flatmap argument and gains T2 as its last
            // binding.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.T2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Strips the VbPropKeyword functor and tests the fields against the ScrollBarsName shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword) != null)
            {
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword));
                return MatchPatternArityThree(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,  globals);
                                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        
        /// <summary>
        /// Needs three fields with ScrollBarsName first and binds nothing, so (ScrollBarsName 2 x)
        /// matches whatever its other fields hold, while a property with two or four fields fails
        /// the length test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternArityThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
            // Length is tested before car is read.
            if (exp.Length() == 3 && exp.car.equalp(SExpressionAtoms.ScrollBarsName))
            {
                exp = exp.cdr;
                exp = exp.cdr;
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// SegmentAtom test for the fifth pass's main list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
               return CollectPatternHead(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env,  globals);
                                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the fifth pass scan with an empty S0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectPatternHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return CollectPatternBody(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Prefix scan binding S0; label 17 resumes it one cell past a success, and label 16 binds
        /// S1 to what follows the MdiChildName property.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectPatternBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                                                            Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
            // Frame without S0, kept for the resume of label 17.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame acframe = cframe;        
                        
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newSegment;
            
            // S0 is widened in place by setEnd below.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(newSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp))));
            
            while (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // A non-empty result means the element at exp is an MdiChildName TRUE property.
                if (( result = CollectPatternTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Later MdiChildName positions are reached only through this promise.
                    return result                        
                           .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 17, new System.Object[]{exp, iseg, acframe, env, globals }));
                }
                
                // Widen S0 over the failed element and advance.
                newSegment.setEnd(exp = exp.cdr);
            }                        
            
            // With exp at nil this fails, so a list with no MdiChildName TRUE property skips the
            // pass.
            return CollectPatternTail(exp, cframe, env, globals);                        
        }
        
        
        /// <summary>
        /// Tests the element at exp.car for the MdiChildName TRUE shape and passes each frame to
        /// label 16, which binds S1 to the following cells.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectPatternTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {                                          
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // exp.cdr is stored so that S1 starts after the matched element.
                return MatchPatternSegmentFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new System.Object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
         /// <summary>
         /// Entry for the S1 binding of the fifth pass.
         /// </summary>
         public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindPatternSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// S1 covers every cell after the MdiChildName property to the end; it is both part of the
        /// input to the ScrollBarsName test and the tail of the rebuilt list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));        
        }
        
        /// <summary>
        /// Strips the VbPropKeyword functor and tests the fields against the MdiChildName TRUE
        /// shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSegmentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword) != null)
            {
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword));
                return MatchPatternArityThreeAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,  globals);
                                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        
        /// <summary>
        /// Needs three fields: MdiChildName, then a second field equal to TRUE, then any value,
        /// which is bound to DefValue0. For (MdiChildName TRUE 2) DefValue0 becomes 2;
        /// (MdiChildName FALSE 2) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternArityThreeAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
            // The && chain tests the length first, so exp.cdr.car is read only when three cells
            // exist.
            if (exp.Length() == 3 && exp.car.equalp(SExpressionAtoms.MdiChildName) && 
                exp.cdr.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))
            {
                exp = exp.cdr;
                exp = exp.cdr;
                // exp now points at the third field after two steps.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.DefValue0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunInnerRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(MigrationSymbols.NewPropertySegment).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnRender;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            // The scan nests two prefix searches: one for the IsMdiFormName element and, after it,
            // one for the PictureName element.
            returnRender = MatchInnerSegment( exp, cframe, env,  globals);
            if (returnRender != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {			    
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)returnRender.getHead());          
                
                // The IsMdiFormName property is built again from IsMdiFormName, TRUE and DefValue0
                // rather than reused; S0, S1 and S2 are spliced with crossAppend so their cells,
                // not the segments, land in the list.
                return env.setVariable(MigrationSymbols.NewPropertySegment, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.S0).crossAppend(env.lookupVariable(MigrationSymbols.VbPropKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SExpressionAtoms.IsMdiFormName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(env.lookupVariable(MigrationSymbols.DefValue0).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.S1).crossAppend(env.lookupVariable(MigrationSymbols.S2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals));
            }
            else
            {
                cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;                
                // No match: the nil is forced and dropped, and NewPropertySegment stays as the
                // third pass left it.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            
        }
        
        
        /// <summary>
        /// SegmentAtom test for the fourth pass.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
               return CollectInnerSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env,  globals);
                                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the outer scan of the fourth pass with an empty S0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectInnerSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return CollectInnerSegments(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Outer scan of the fourth pass: S0 grows until the element after it is an IsMdiFormName
        /// TRUE property, and label 15 resumes it later. Its remainder opens the inner scan for the
        /// PictureName element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectInnerSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                                                            Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
            // Frame without S0, kept for the resume of label 15.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame acframe = cframe;        
                        
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newSegment;
            
            // S0 is widened in place by setEnd as the loop advances.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(newSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp))));
            
            while (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if (( result = CollectInnerRemainder(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Label 15 resumes one cell past the matched IsMdiFormName element.
                    return result                        
                           .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 15,  new System.Object[]{exp, iseg, acframe, env, globals }));
                }
                
                // Widen S0 over the failed element and advance.
                newSegment.setEnd(exp = exp.cdr);
            }            
            
            // At nil this fails, so a list without an IsMdiFormName TRUE property skips the pass.
            return CollectInnerRemainder(exp, cframe, env, globals);                        
        }
        
        
        /// <summary>
        /// After the IsMdiFormName element matches, label 14 starts the inner scan on the cells
        /// that follow it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectInnerRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {                                          
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // exp.cdr is stored so the inner scan starts after the IsMdiFormName element.
                return MatchInnerSymbolFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new System.Object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
         /// <summary>
         /// Entry for the inner scan, with start and position both at exp.
         /// </summary>
         public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectInnerHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindInnerSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Inner scan: S1 grows over the cells after the IsMdiFormName property until the next
        /// element is a three-field PictureName property, and label 13 resumes it. Its acframe is
        /// the frame passed in, which already holds S0 and DefValue0, so a resumed inner scan keeps
        /// the outer bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInnerSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
            // This frame holds the outer bindings but not S1.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame acframe = cframe;        
                        
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newSegment;
            
            // S1 starts empty at the cell right after the IsMdiFormName element.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(newSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp))));
            
            while (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // A non-empty result means the element at exp is a three-field PictureName
                // property.
                if (( result = CollectInnerTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Label 13 resumes the inner scan one cell past the PictureName element.
                    return result                        
                           .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new System.Object[]{exp, iseg, acframe, env, globals }));
                }
                
                // Widen S1 over the failed element and advance.
                newSegment.setEnd(exp = exp.cdr);
            }            
            
            // At nil this fails, so an IsMdiFormName element with no PictureName after it gives no
            // solution for that position.
            return CollectInnerTail(exp, cframe, env, globals);                        
        }
        
        
        /// <summary>
        /// Tests the element at exp.car for the PictureName shape and passes each frame to label
        /// 12, which binds S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectInnerTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {                                          
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // exp.cdr is where S2 starts, right after the PictureName element.
                return MatchInnerFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new System.Object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry for the S2 binding of the fourth pass.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectInnerFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindInnerTail(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// S2 is every cell after the PictureName element, possibly none.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInnerTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));        
        }
        
        /// <summary>
        /// Strips the VbPropKeyword functor and tests the fields against the PictureName shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword) != null)
            {
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword));
                return MatchInnerArityThree(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,  globals);
                                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        
        /// <summary>
        /// Three fields with PictureName first and nothing bound, so the rewrite removes the
        /// element whatever its other two fields hold.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerArityThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
            if (exp.Length() == 3 && exp.car.equalp(SExpressionAtoms.PictureName))
            {
                exp = exp.cdr;
                exp = exp.cdr;
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
         
        /// <summary>
        /// Strips the VbPropKeyword functor and tests the fields against the IsMdiFormName TRUE
        /// shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerSymbolFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword) != null)
            {
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword));
                return MatchInnerSymbolArity(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,  globals);
                                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        
        /// <summary>
        /// Needs three fields: IsMdiFormName, TRUE, then any value, bound to DefValue0. The length
        /// test guards the read of exp.cdr.car; (IsMdiFormName FALSE x) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerSymbolArity(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
            if (exp.Length() == 3 && exp.car.equalp(SExpressionAtoms.IsMdiFormName) && 
                exp.cdr.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))
            {
                exp = exp.cdr;
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.DefValue0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Third pass, shaped like the fourth but keyed on MdiChildName: an MdiChildName TRUE
        /// property, with its third field as DefValue0, followed later by a three-field PictureName
        /// property. The list is rebuilt as S0, the MdiChildName property built again, S1 and S2,
        /// which drops the PictureName element; for (a M b P c) the result is (a M' b c). Without a
        /// match it returns nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRepeatingRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(MigrationSymbols.NewPropertySegment).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnRender;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            // The match nests two prefix scans, first for the MdiChildName element and then for
            // the PictureName element after it.
            returnRender = MatchRepeatSegment( exp, cframe, env,  globals);
            if (returnRender != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {			    
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)returnRender.getHead());          
                
                // The MdiChildName property is rebuilt from MdiChildName, TRUE and DefValue0; the
                // PictureName element appears in none of the spliced segments, which is what
                // removes it.
                return env.setVariable(MigrationSymbols.NewPropertySegment, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.S0).crossAppend(env.lookupVariable(MigrationSymbols.VbPropKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SExpressionAtoms.MdiChildName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(env.lookupVariable(MigrationSymbols.DefValue0).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.S1).crossAppend(env.lookupVariable(MigrationSymbols.S2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals));
            }
            else
            {
                cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;                
                // Nil is forced and dropped by RunMainProgram; nothing is written.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            
        }
        
        
        /// <summary>
        /// SegmentAtom test for the third pass.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
               return CollectRepeatSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env,  globals);
                                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the outer scan of the third pass with an empty S0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectRepeatSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return CollectRepeatSegments(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Outer scan of the third pass: S0 grows until the element after it is an MdiChildName
        /// TRUE property, and label 11 resumes it from the next cell.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectRepeatSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                                                            Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
            Zenletia.Kablok.Runtime.evaluator.environments.Frame acframe = cframe;        
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newSegment;
            
            // S0 starts empty and is widened in place.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(newSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp))));
            
            while (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if (( result = CollectRepeatRemainder(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Label 11 resumes one cell past the matched MdiChildName element with the
                    // saved frame.
                    return result                        
                           .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new System.Object[]{exp, iseg, acframe, env, globals }));
                }
                
                newSegment.setEnd(exp = exp.cdr);
            }            
            // At nil this fails, so a list without an MdiChildName TRUE property skips the pass.
            return CollectRepeatRemainder(exp, cframe, env, globals);                        
        }
        
        
        /// <summary>
        /// Tests the element at exp.car for the MdiChildName TRUE shape and passes each frame to
        /// label 10, which starts the inner PictureName scan on the following cells.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectRepeatRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {                                          
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // MatchRepeatHead holds the MdiChildName test, while MatchRepeatFunctor, used in
                // the inner scan, holds the PictureName test.
                return MatchRepeatHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new System.Object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
         /// <summary>
         /// Entry for the inner scan of the third pass.
         /// </summary>
         public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectRepeatHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindRepeatSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Inner scan of the third pass: S1 grows over the cells after the MdiChildName property
        /// until the next element is a three-field PictureName property, and label 9 resumes it.
        /// acframe already holds S0 and DefValue0 from the outer match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRepeatSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
            // Frame with the outer bindings but not S1, kept for label 9.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame acframe = cframe;        
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newSegment;
            
            // S1 starts empty right after the MdiChildName element.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(newSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp))));
            
            while (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if (( result = CollectRepeatTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Label 9 resumes the inner scan one cell past the PictureName element.
                    return result                        
                           .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new System.Object[]{exp, iseg, acframe, env, globals }));
                }
                
                newSegment.setEnd(exp = exp.cdr);
            }                        
            // At nil this fails, so no solution exists for this MdiChildName position.
            return CollectRepeatTail(exp, cframe, env, globals);                        
        }
        
        
        /// <summary>
        /// Tests the element at exp.car for the PictureName shape and passes each frame to label 8,
        /// which binds S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectRepeatTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {                                          
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchRepeatFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new System.Object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
         /// <summary>
         /// Entry for the S2 binding of the third pass.
         /// </summary>
         public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectRepeatFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindRepeatTail(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// S2 is every cell after the PictureName element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRepeatTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));        
        }
        
        /// <summary>
        /// Strips the VbPropKeyword functor and tests the fields against the PictureName shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword) != null)
            {
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword));
                return MatchRepeatArityThree(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,  globals);
                                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        
        /// <summary>
        /// Three fields with PictureName first, nothing bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatArityThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
            if (exp.Length() == 3 && exp.car.equalp(SExpressionAtoms.PictureName))
            {
                exp = exp.cdr;
                exp = exp.cdr;
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Strips the VbPropKeyword functor and tests the fields against the MdiChildName TRUE
        /// shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword) != null)
            {
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword));
                return MatchRepeatArityThreeAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,  globals);
                                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        
        /// <summary>
        /// Needs three fields: MdiChildName, TRUE, then any value, bound to DefValue0; for
        /// (MdiChildName TRUE 5) DefValue0 becomes 5.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatArityThreeAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
            if (exp.Length() == 3 && exp.car.equalp(SExpressionAtoms.MdiChildName) && 
                exp.cdr.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))
            {
                exp = exp.cdr;
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.DefValue0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Second pass. It finds the first MdiChildName TRUE property, with its third field as
        /// DefValue0, after which no three-field StartUpPositionName property appears; S0 is the
        /// part before and S1 the whole part after. The list is rebuilt as S0, the MdiChildName
        /// property built again, a new StartUpPositionName property, and S1. For (a M b) with no
        /// such property in b, the result is (a M' SU b); without a match it returns nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunCounterRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(MigrationSymbols.NewPropertySegment).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnRender;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            // Unlike the other passes, the part after the key element is checked element by
            // element for absence rather than searched for a second element.
            returnRender = MatchCounterSegment( exp, cframe, env,  globals);
            if (returnRender != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {			    
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)returnRender.getHead());          
                
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound startUpPositionArgs;
                // CachedCompound55 is a static slot on SExpressionAtoms: the argument list
                // (StartUpPositionName IntegerAtom0) is built on the first match and shared by
                // every later rewrite.
                if (SExpressionAtoms.CachedCompound55 != null) startUpPositionArgs = SExpressionAtoms.CachedCompound55;
                else
                {
                    startUpPositionArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SExpressionAtoms.StartUpPositionName, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SExpressionAtoms.IntegerAtom0, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    SExpressionAtoms.CachedCompound55 = startUpPositionArgs;
                }
                // The new StartUpPositionName property is placed right after the rebuilt
                // MdiChildName property, with its two-item field list, and S1 follows it
                // unchanged.
                return env.setVariable(MigrationSymbols.NewPropertySegment, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.S0).crossAppend(env.lookupVariable(MigrationSymbols.VbPropKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SExpressionAtoms.MdiChildName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(env.lookupVariable(MigrationSymbols.DefValue0).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.VbPropKeyword).apply(startUpPositionArgs, null, globals).crossCons(env.lookupVariable(MigrationSymbols.S1).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals));
            
            }
            else
            {
                cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;                
                // No match: nil is forced and dropped, and the list stays as the first pass left
                // it.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            
        }
        
        
        /// <summary>
        /// SegmentAtom test for the second pass.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCounterSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
               return CollectCounterSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env,  globals);
                                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the second pass scan with an empty S0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectCounterSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return CollectCounterSegments(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Outer scan of the second pass: S0 grows until the element after it is an MdiChildName
        /// TRUE property whose tail passes the absence check, and label 7 resumes it. If a
        /// StartUpPositionName element follows the first MdiChildName property, the scan moves on
        /// to later MdiChildName positions.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectCounterSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                                                            Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
			// Frame without S0, kept for the resume of label 7.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame acframe = cframe;		
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
									
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newSegment;
            
            // S0 starts empty and is widened in place below.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(newSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp))));
            
            while (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if (( result = CollectCounterRemainder(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Label 7 resumes one cell past the matched MdiChildName element.
                    return result                        
                           .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7,  new System.Object[]{exp, iseg, acframe, env, globals }));
                }
                
                newSegment.setEnd(exp = exp.cdr);
            }            
            // At nil this fails, so the pass finds nothing.
            return CollectCounterRemainder(exp, cframe, env, globals);                        
        }
        
        
        /// <summary>
        /// Tests the element at exp.car for the MdiChildName TRUE shape and passes each frame to
        /// label 6, which checks the following cells for a StartUpPositionName element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectCounterRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {                                          
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchCounterFirst(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new System.Object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }
        
         /// <summary>
         /// Entry for the absence check, with start and position both at exp.
         /// </summary>
         public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectCounterHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindCounterSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds S1 to the cells from iseg to the end and succeeds only if none of them is a
        /// three-field StartUpPositionName property. Each cell is tested with MatchCounterTail,
        /// which passes exactly the elements that do not match that shape; the first one that does
        /// match ends the method through CheckCounterEnd with the empty stream. For (b c) with
        /// neither a StartUpPositionName property the result is the frame with S1 = (b c).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCounterSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
			// Holds the last test result; a stream of several frames is handed on through label 5.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailMatch = null;
			// Frame without S1; MatchCounterTail is run against it, and it is replaced only by a
			// single returned frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame acframe = cframe;	
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newSegment;
            
            // S1 is widened in place by setEnd as each cell passes the test.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(newSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp))));
            
            while (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // MatchCounterTail is a negated test: a non-empty result means the element is not
                // a StartUpPositionName property.
                if (( tailMatch = MatchCounterTail(exp.car, acframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    
                    // A single frame replaces acframe and the loop goes on in place; a stream of
                    // several frames goes to label 5, which reruns this method per frame from the
                    // already advanced exp with the same iseg.
                    if (tailMatch.isSingletonStream()) acframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)tailMatch.getHead();else return tailMatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5,
                    								 new System.Object[] { exp, iseg, env, globals }));
                }
                else
                return CheckCounterEnd(exp, cframe, env, globals);
                // After a passing cell S1 is widened to end at the next cell; when the loop ends
                // exp is nil and S1 spans the whole tail.
                newSegment.setEnd(exp);
            }            
            // Reached when every cell passed; exp is nil here, so CheckCounterEnd returns the
            // frame with S1.
            return CheckCounterEnd(exp, cframe, env, globals);                        
        }
        
        
        /// <summary>
        /// Negation of MatchCounterFunctor: returns the incoming frame unchanged when the element
        /// is not a three-field StartUpPositionName property, and the empty stream when it is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCounterTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (MatchCounterFunctor(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;return cframe;
        }
        
        /// <summary>
        /// Succeeds only at the end of the list, which makes S1 reach the last cell; a non-nil exp
        /// means the loop stopped at a StartUpPositionName element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckCounterEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Strips the VbPropKeyword functor and tests the fields against the StartUpPositionName
        /// shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCounterFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword) != null)
            {
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword));
                return MatchCounterArityThree(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,  globals);
                                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        
        /// <summary>
        /// Three fields with StartUpPositionName first and nothing bound; a property with any other
        /// field count does not count as present.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCounterArityThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
            if (exp.Length() == 3 && exp.car.equalp(SExpressionAtoms.StartUpPositionName))
            {
                exp = exp.cdr;
                exp = exp.cdr;
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        
        /// <summary>
        /// Strips the VbPropKeyword functor and tests the fields against the MdiChildName TRUE
        /// shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCounterFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword) != null)
            {
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword));
                return MatchCounterArity(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,  globals);
                                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        
        /// <summary>
        /// Needs three fields: MdiChildName, TRUE, then any value, bound to DefValue0. The length
        /// test guards the read of exp.cdr.car.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCounterArity(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
            if (exp.Length() == 3 && exp.car.equalp(SExpressionAtoms.MdiChildName) && 
                exp.cdr.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))
            {
                exp = exp.cdr;
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.DefValue0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// First pass. It splits NewPropertySegment into Before, the first VbPropKeyword property
        /// whose fields start with HelpContextIdName and have at least one more field, and After.
        /// StoreSequenceResult then drops that element and records the second field in
        /// CurrentFormHelpContextIds; without a match it returns nil and writes nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSequenceRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(MigrationSymbols.NewPropertySegment).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnRender;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            // The frames carry Before, Value, Flags and After.
            returnRender = MatchSequenceSegment( exp, cframe, env,  globals);
            if (returnRender != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {			    
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)returnRender.getHead());          
                
                // Only the first frame is used, so at most one HelpContextIdName element is
                // removed.
                return StoreSequenceResult(env, globals);
            }
            else
            {
                cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;                
                // No match: the nil is forced and dropped.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
                        
        }
        
        /// <summary>
        /// Writes Before followed by After back as the list, then sets CurrentFormHelpContextIds.
        /// For (a H b) with H holding fields (HelpContextIdName 7 x), the list becomes (a b) and
        /// the variable holds a one-element segment built from the Epair of MeName and 7.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreSequenceResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {        
            // Forced because this write's result is discarded; it must land before the second
            // write is returned.
            env.setVariable(MigrationSymbols.NewPropertySegment, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Before).crossAppend(env.lookupVariable(MigrationSymbols.After).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // Segment is applied to a one-element list holding the Epair result; Flags, the fields
            // after Value, is not used in it.
            return env.setVariable(MigrationSymbols.CurrentFormHelpContextIds, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Epair).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SExpressionAtoms.MeName).crossCons(env.lookupVariable(MigrationSymbols.Value).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
        }      
        
        /// <summary>
        /// SegmentAtom test for the first pass.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
               return CollectSequenceSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env,  globals);
                                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the first pass scan with an empty Before.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSequenceSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return CollectSequenceSegments(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Prefix scan for the first pass: Before grows over non-matching cells, and label 4
        /// resumes one cell past a success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSequenceSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                                                            Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
			
			// Frame without Before, kept for the resume of label 4.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame acframe = cframe;		
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue;
		
			
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newSegment;
            
            // Before starts empty and is widened in place below.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Before, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(newSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp))));
            
            while (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if (( returnValue = CollectSequenceRemainder(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The first HelpContextIdName element ends the loop; later ones are reached
                    // only through the promise.
                    return returnValue
                           .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new System.Object[]{exp, iseg, acframe, env, globals }));
                }
                
                newSegment.setEnd(exp = exp.cdr);
            }            
            // At nil this fails, so a list with no such element gives the empty stream.
            return CollectSequenceRemainder(exp, cframe, env, globals);                        
        }
        
        
        /// <summary>
        /// Tests the element at exp.car for the HelpContextIdName shape and passes each frame to
        /// label 3, which binds After to the following cells.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSequenceRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {                                          
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // exp.cdr is stored so that After starts right after the matched element.
                return MatchSequenceFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new System.Object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
         /// <summary>
         /// Entry for the After binding of the first pass.
         /// </summary>
         public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSequenceSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// After is every cell after the matched element, to the end of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.After, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));        
        }
        
        /// <summary>
        /// Strips the VbPropKeyword functor and tests the fields against the HelpContextIdName
        /// shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword) != null)
            {
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword));
                return MatchSequenceArityThree(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,  globals);
                                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        
        /// <summary>
        /// No fixed length here: the property needs at least two fields with HelpContextIdName
        /// first; the second becomes Value and the rest becomes Flags, which may be empty.
        /// (HelpContextIdName 7) binds Flags to an empty segment, while (HelpContextIdName) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceArityThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
            // A cell must exist before car is read; an empty field list fails here.
            if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SExpressionAtoms.HelpContextIdName)))
            {
                exp = exp.cdr;
            }else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            
             // A second field is required for Value.
             if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // exp and iseg are the same cell, so Flags covers every field after Value.
            return BindSequenceTail(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Binds Flags to the fields after Value, up to the end of the field list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Flags, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));        
        }
        
        /// <summary>
        /// Matcher for closure id 0. It needs exactly one argument, which must be a StringAtom
        /// whose characters start with a fixed nine-character prefix; the characters after it are
        /// bound to Rest. Zero arguments, two arguments or a non-string argument give the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        			
            // Same exactly-one-element test as the other single-argument matchers.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr 
                          != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The matcher starts from an empty frame, so the result holds only Rest.
                return MatchSequenceString(exp.car, cframe, env, globals);
                                 
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Only a StringAtom passes; toCharList turns it into a list of character atoms for the
        /// prefix test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
               // The character list, not the atom, is matched below.
               return MatchSequenceCharacters(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
                                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires the character list to begin with the nine atoms CharTilde, CharV, CharI, CharR,
        /// CharT, CharU, CharA, CharL and CharDot in that order, each step first checking that a
        /// cell remains; the characters after them become Rest. A string of exactly those nine
        /// characters matches with an empty Rest, and a shorter one fails at the first missing
        /// cell.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceCharacters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
            // Each test reads car only after checking that exp is not nil, so a short list fails
            // instead of reading past its end.
            if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SExpressionAtoms.CharTilde)))
            {
                exp = exp.cdr;
            }else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SExpressionAtoms.CharV)))
            {
                exp = exp.cdr;
            }else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SExpressionAtoms.CharI)))
            {
                exp = exp.cdr;
            }else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SExpressionAtoms.CharR)))
            {
                exp = exp.cdr;
            }else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SExpressionAtoms.CharT)))
            {
                exp = exp.cdr;
            }else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SExpressionAtoms.CharU)))
            {
                exp = exp.cdr;
            }else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SExpressionAtoms.CharA)))
            {
                exp = exp.cdr;
            }else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SExpressionAtoms.CharL)))
            {
                exp = exp.cdr;
            }else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // The ninth and last prefix character; after it exp points at the first character of
            // Rest.
            if((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SExpressionAtoms.CharDot)))
            {
                exp = exp.cdr;
            }else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // exp serves as both start and position, so Rest covers every remaining character.
            return BindSequenceCharacters(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Rest to the characters after the prefix, to the end of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceCharacters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));        
        }
        
         /// <summary>
         /// Body for closure id 0; it forwards to RunFinalChecks, and label 2 reaches it too under
         /// CallXOperator.
         /// </summary>
         public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFinalRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return RunFinalChecks(env, globals);
        }
        
        /// <summary>
        /// Body for closure id 0. It rebuilds the full string from the nine prefix characters and
        /// Rest with StringType, pairs it with the value of DisplayTable through Epair, and matches
        /// the result: when DisplayTable is a SegmentAtom holding a two-field Epair entry whose
        /// first field equals the rebuilt string, that entry's second field is returned. Otherwise
        /// the result is StringAppend of VbPrefix and a string built from Rest alone, so the
        /// nine-character prefix is dropped.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFinalChecks(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The string is rebuilt from the same character atoms MatchSequenceCharacters tested,
            // with Rest spliced after them by crossAppend; only the first solution of the Epair
            // call is matched.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(MigrationSymbols.Epair).apply(env.lookupVariable(MigrationSymbols.StringType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SExpressionAtoms.CharTilde).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SExpressionAtoms.CharV).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SExpressionAtoms.CharI).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SExpressionAtoms.CharR).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SExpressionAtoms.CharT).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SExpressionAtoms.CharU).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SExpressionAtoms.CharA).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SExpressionAtoms.CharL).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SExpressionAtoms.CharDot).crossCons(env.lookupVariable(MigrationSymbols.Rest).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.DisplayTable).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnRender;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            // The match starts from an empty frame and, on success, holds TypeName, S1,
            // DisplayName and S2.
            returnRender = MatchFinalFunctor( exp, cframe, env,  globals);
            if (returnRender != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {			    
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)returnRender.getHead());          
                
                // DisplayName is the second field of the first entry found in table order; later
                // entries with an equal key are not reached.
                return env.lookupVariable(MigrationSymbols.DisplayName);
            }
            else
            {
                cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;                
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead());          
                                
                // Fallback value: VbPrefix followed by the characters in Rest, without the prefix
                // characters.
                return env.lookupVariable(MigrationSymbols.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SExpressionAtoms.VbPrefix).crossCons(env.lookupVariable(MigrationSymbols.StringType).apply(env.lookupVariable(MigrationSymbols.Rest).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
                        
        }
        

        
        /// <summary>
        /// Requires the built value to have Epair as functor; its fields go to MatchFinalArity.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFinalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Epair) != null)
            {
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Epair));
                return MatchFinalArity(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,  globals);
                                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        
        /// <summary>
        /// Binds the first field to TypeName, then needs exactly one more field, which must be a
        /// SegmentAtom. TypeName is bound first because each table entry is later compared against
        /// it through the same frame. A field list that is nil fails at the first test, and three
        /// fields fail at the second.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFinalArity(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
            // Guards the car read; nil means no fields.
            if( (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TypeName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // Exactly one field must remain after TypeName: a nil rest or a rest with more than
            // one cell fails.
            if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || 
                          exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The remaining field is the table value, scanned as a segment.
                return MatchFinalSegment(exp.car, cframe, env, globals);                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Only a SegmentAtom table is scanned; any other DisplayTable value leads RunFinalChecks
        /// to its fallback string.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFinalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
               return CollectFinalSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env,  globals);
                                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the table scan with an empty S1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFinalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return CollectFinalSegments(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Prefix scan over the table: S1 grows until the next entry matches, and label 1 resumes
        /// one cell past a success. The frame passed in already holds TypeName, which the entry
        /// test reads.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFinalSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                                                            Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
			// Frame with TypeName but without S1, kept for the resume of label 1.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame acframe = cframe;		
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnRender;
            
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newSegment;
            
            // S1 starts empty and is widened in place by setEnd.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(newSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp))));
            
            while (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if (( returnRender = CollectFinalRemainder(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Label 1 resumes one cell past the matched entry.
                    return returnRender
                           .interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new System.Object[]{exp, iseg, acframe, env, globals }));                
                }
                
                newSegment.setEnd(exp = exp.cdr);
            }            
            // At nil this fails, so a table with no matching entry gives the empty stream and the
            // fallback string.
            return CollectFinalRemainder(exp, cframe, env, globals);                        
        }
        
        
        /// <summary>
        /// Tests the entry at exp.car and passes each frame to label 0, which binds S2 to the
        /// remaining entries.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFinalRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {                                          
			
			
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // exp.cdr is stored so that S2 starts right after the matched entry.
                return MatchFinalFunctorAlt(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new System.Object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }
        
         /// <summary>
         /// Entry for the S2 binding of the table scan.
         /// </summary>
         public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFinalHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindFinalSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// S2 is every entry after the matched one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFinalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));        
        }
        
        /// <summary>
        /// Strips the Epair functor from a table entry and tests its fields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFinalFunctorAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Epair) != null)
            {
                exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Epair));
                return MatchFinalTailArity(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,  globals);
                                
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        
        /// <summary>
        /// An entry matches only if it has two fields and the first equals TypeName, read back from
        /// the frame that MatchFinalArity started; the second field becomes DisplayName. For an
        /// entry with fields (k d) and k equal to TypeName, DisplayName = d; a one- or three-field
        /// entry fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFinalTailArity(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
            if (exp.Length() == 2)
            {
                // getBinding reads TypeName from the incoming frame, so the key comparison depends
                // on that binding having been made before the scan.
                if(cframe.getBinding(MigrationSymbols.TypeName).firstValue().equalp(exp.car)){
                    exp = exp.cdr;
                    // The display value is taken from the second field of the entry.
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.DisplayName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                    return cframe;
                }else 
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation dispatcher for the numbered promises and internal functions created in this
        /// class. Each case rebuilds the arguments of the method that continues a match from state
        /// and, for most labels, from arg. Labels that resume a prefix scan (28, 26, 24, 19, 17,
        /// 15, 13, 11, 9, 7, 4, 1) restart at state[0].cdr, the cell after the one that matched;
        /// the others take a frame or value in arg. Changing the order of a state array at a
        /// creation site requires changing the matching case here.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnRender = null;
			switch(label)
			{
				// Resume the Before scan of the last pass one cell past the matched IsMdiFormName
				// element.
				case 28:
					returnRender = CollectSegmentsInto(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Bind After for the last pass on the frame that matched the IsMdiFormName
				// element.
				case 27:
					returnRender = CollectFirstSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Resume the Before scan of the seventh pass one cell past the matched
				// HasResourcesName element.
				case 26:
					returnRender = CollectTailSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Bind After for the seventh pass.
				case 25:
					returnRender = CollectTailFirst((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Resume the Before scan of the sixth pass.
				case 24:
					returnRender = CollectOptionalSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Bind After for the sixth pass, after the string element has matched.
				case 23:
					returnRender = CollectOptionalHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Match the two fields after the string element of the sixth pass, binding Value
				// and DefaultFlag1.
				case 22:
					returnRender = MatchOptionalPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Filter for the fifth pass: keeps the candidate frame only when the
				// ScrollBarsName test finds nothing.
				case 21:
                    {
                        // NegateMatch runs in the stored environment extended by the candidate
                        // frame, so TestPatternAbsence can read S1 from it.
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable negation = NegateMatch
                                 (((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);

                        // An empty negation result produces no value, which drops the frame.
                        if (negation == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                            returnRender = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        else if (negation.isSingletonStream())
                        {
                            // A single value other than FALSE keeps the candidate frame itself as
                            // the solution; it is returned directly instead of through
                            // returnRender.
                            if (negation != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                                return arg;
                            returnRender = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                            return negation.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new System.Object[] { arg }));
                    }
				
					break;
				case 20:
                    // Label 20 turns a FALSE value into no solution. For any other value it
                    // returns the frame kept in state[0].
                    if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        returnRender = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
					break;
				// Resume the T1 scan of the ScrollBarsName test.
				case 19:
					returnRender = CollectPatternSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Bind T2 after a matched ScrollBarsName element.
				case 18:
					returnRender = BindPatternSingle((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Resume the S0 scan of the fifth pass.
				case 17:
					returnRender = CollectPatternBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Bind S1 after the MdiChildName element of the fifth pass.
				case 16:
					returnRender = BindPatternFunctor((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Resume the outer S0 scan of the fourth pass.
				case 15:
					returnRender = CollectInnerSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Start the inner PictureName scan of the fourth pass on the frame that matched
				// the IsMdiFormName element.
				case 14:
					returnRender = CollectInnerHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Resume the inner S1 scan of the fourth pass with the saved frame that holds the
				// outer bindings.
				case 13:
					returnRender = BindInnerSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Bind S2 after the PictureName element of the fourth pass.
				case 12:
					returnRender = CollectInnerFirst((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Resume the outer S0 scan of the third pass.
				case 11:
					returnRender = CollectRepeatSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Start the inner PictureName scan of the third pass after the MdiChildName
				// element.
				case 10:
					returnRender = CollectRepeatHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Resume the inner S1 scan of the third pass.
				case 9:
					returnRender = BindRepeatSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Bind S2 after the PictureName element of the third pass.
				case 8:
					returnRender = CollectRepeatFirst((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Resume the outer S0 scan of the second pass.
				case 7:
					returnRender = CollectCounterSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Start the StartUpPositionName absence check on the cells after the MdiChildName
				// element.
				case 6:
					returnRender = CollectCounterHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Continue the absence check for one of several frames: state[0] is already the
				// next cell and arg is the frame, so nothing is skipped.
				case 5:
					returnRender = BindCounterSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				// Resume the Before scan of the first pass.
				case 4:
					returnRender = CollectSequenceSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Bind After for the first pass after the HelpContextIdName element.
				case 3:
					returnRender = CollectSequenceHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Run the closure id 0 body under CallXOperator for a frame from
				// MatchSequenceHead.
				case 2:
                    // env is the environment the closure was constructed with; the adjoined result
                    // is stored in the static InternalFunction.addjoinresult, which holds the last
                    // environment built this way, before RunFinalRules reads it.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    returnRender = RunFinalRules(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				
					break;
				// Resume the S1 scan over the display table one cell past the matched entry.
				case 1:
					returnRender = CollectFinalSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Bind S2 after the matched table entry.
				case 0:
					returnRender = CollectFinalHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],  (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
			}
            return returnRender;
        }
         
        /// <summary>
        /// Selects the body apply runs: 0 the prefix-string lookup, 1 the property rewrite, 2 the
        /// setup that calls TryCatch, 3 and 4 the two closures built by that setup, 5 the
        /// one-argument rule returning EmptyAtom. getcopy carries it into the copy.
        /// </summary>
        public int closureid =  0;

        /// <summary>
        /// env goes to the base ClosureAtom, where apply and label 2 read it; the id is stored in
        /// closureid.
        /// </summary>
        public SyntaxRuleClosure(int cid,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){ closureid = cid ; }

        /// <summary>
        /// Runs the rule chosen by closureid: the matcher builds a frame from args, the frame's
        /// head is adjoined to the closure's env, and the body runs there. When the matcher fails,
        /// exp decides the outcome: CallXOperator gives the empty stream, a SymbolAtom is returned
        /// as it is, and any other value raises OutOfTheLanguageException. So a rule called with
        /// the wrong argument count does not throw when exp is a symbol.
        /// </summary>
        public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
													  Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
                                                      Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnRender = null;
            
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frameResult = null;
			
			// Each case sets frameResult; the check after the switch handles every failed match in
			// one place.
			switch(closureid){
                    					   
					// Two arguments bind ExceptionMessage and StackTrace; the body logs and sets
					// Result.
					case 4:	frameResult = BindNamedPair(args, env, globals);
    						if(frameResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                            	returnRender =  RunComposedAction(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frameResult.getHead()), globals);
                                
                            break;
					// Closure 3 takes no arguments, so only nil args run its body; any other list
					// is a failed match handled after the switch.
					case 3:
						if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                        {
                            // An empty PairFrame stands for the frame of a rule with no
                            // parameters.
                            frameResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            returnRender =  EvaluateCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frameResult.getHead()), globals);
                        }
                        else
                            frameResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                                
                        break;
					// One argument binds X; the body returns EmptyAtom.
					case 5:
						frameResult = BindSingleArgument(args, env, globals);
						if(frameResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                            returnRender =  ReturnUnitValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frameResult.getHead()), globals);
                        				
						break;
					
					// Two arguments bind Decl and IsTypeAForm; the body sets up Result and calls
					// TryCatch.
					case 2:
						frameResult = BindPairArguments(args, env, globals);
						if(frameResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                            returnRender =  DefineAndRunSetup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frameResult.getHead()), globals);
                        				
						break;
					// One argument binds Properties; the body runs the eight rewrite passes.
					case 1:
						frameResult = BindSingleSymbol(args, env, globals);
						if(frameResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                            returnRender =  RunMainProgram(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frameResult.getHead()), globals);
                        				
						break;
                    // Under CallXOperator the body runs through flatmap with label 2, so the
                    // result stays a stream over the matcher's frames; otherwise RunFinalRules
                    // runs directly in the adjoined environment.
                    case 0:
						frameResult = MatchSequenceHead( args, env, globals);
						if(frameResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                            if(exp!=MigrationSymbols.CallXOperator)returnRender =  RunFinalRules(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frameResult.getHead()), globals);
                            else  returnRender = frameResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new System.Object[]{globals}));
						break;
            }
            // Reached for every failed match, including closure 3 called with arguments.
            if(frameResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Reference comparison with CallXOperator, the same test case 0 uses.
                if(exp== MigrationSymbols.CallXOperator)
                    returnRender =  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)returnRender =  exp;
                    else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            };
			
            return returnRender;
        }

        /// <summary>
        /// Makes a closure with the same closureid over another environment; the copy is built with
        /// null globals, which the constructor does not store.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new Zenletia.VBUpgrade.Evaluation5.SyntaxRuleClosure(closureid, env, null);
        }
    }
}
