/*
 * Rewrites two string forms into new expression trees. Each Evaluate method reads the expression
 * bound under SymbolCatalog.Expression, matches its argument list, adjoins the resulting frame to
 * the environment and hands off to a Translate method; if nothing matches it returns Compound.nil.
 * The reverse path appends a definition and a call to the pre-statements through
 * StatementsControl, then returns a New expression that reads the array variable. The conv path
 * resolves ConversionId, maps it to NewConversionId, and builds either a Helpers FunCall or a
 * direct Funcall depending on whether a mapped name was found.
 */
namespace Zenletia.VBUpgrade.Closures12
{
    [System.Serializable]
    public partial class MatchClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Arguments extraction.
        /// </summary>
        /// <param name="exp">
        /// the expression being examined.
        /// </param>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractStrReverseArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame starts empty, so the result holds only the single binding added below.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame retSeed =
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Accepts exactly one argument, that is exp is not nil and its cdr is nil. For example
            // (a) binds a, while (a b) and the empty list both give theEmptyStream.
            if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                
                // Binds the sole argument under SymbolCatalog.Expression, the same name
                // MatchStrReverseForm later reads back with lookupVariable.
                retSeed =
                    retSeed.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // The frame itself is returned as the Flowable, so a caller can take getHead of
                // the result and cast it to Frame.
                return retSeed;
            }
            else
            {
                // theEmptyStream is the failure value; callers compare against this exact instance
                // rather than checking for null.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } // end if bomb
        } // end method ExtractStrReverseArguments
		    
        /// <summary>
        /// Evaluates the string reversal form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStrReverse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Has no logic of its own; all matching and translation happen in MatchStrReverseForm.
            return this.MatchStrReverseForm(env,globals);
        } // end method EvaluateStrReverse
		    
        /// <summary>
        /// Matches the argument list of the string reversal form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStrReverseForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // let solution
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _letsol215651 =
                env.lookupVariable(SymbolCatalog.Expression).getHead();
            // end let solution
            
            // let evaluation
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _lete215654 =
                null;
			
            // let evaluation helper frame
            Zenletia.Kablok.Runtime.evaluator.environments.Frame _letnh215653 =
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // end let evaluation helper frame
            if(!((_lete215654 = this.MatchParamListForm(_letsol215651,_letnh215653,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {				
                // The matched frame's Str binding must be visible to TranslateStrReverse, which
                // looks it up by name, so adjoining has to happen before the call.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_lete215654.getHead());
                // Only reached when the argument list matched; the translation's result becomes
                // this form's result.
                return this.TranslateStrReverse(env,globals);
            }
            _lete215654 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
            // No match yields Compound.nil instead of theEmptyStream, so callers of this form test
            // for nil, not for the empty stream.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        } // end method MatchStrReverseForm
		    
        /// <summary>
        /// Builds a character array from the string, reverses it and returns a new string built from it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateStrReverse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Defines StrArray from GetNewVarName applied to a one-element list holding
            // VbFunctionMap.StringArrayName. That list is built once and cached in
            // CompoundSlot040. forceAllSolutions runs the definition at once, and the two
            // statements below depend on it because they both look StrArray up.
            env.defineVariable(SymbolCatalog.StrArray,env.lookupVariable(SymbolCatalog.GetNewVarName).apply((VbFunctionMap.CompoundSlot040 ?? (VbFunctionMap.CompoundSlot040 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbFunctionMap.StringArrayName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals)).forceAllSolutions();
            // Appends to the bottom of the pre-statements a Def of StrArray whose type is
            // ArrayLiteral(DimensionsKeyword(), CharKeyword()). Its initialiser is a Funcall of a
            // Dot on Str forced to StringType, applied to the identifier
            // VbFunctionMap.ToCharArrayName. It must be appended before the next statement so that
            // the definition precedes its use.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.AddPreStatsToBottom,env.lookupVariable(SymbolCatalog.StatementsControl)).apply(env.lookupVariable(SymbolCatalog.DefKeyword).apply(env.lookupVariable(SymbolCatalog.StrArray).crossCons(env.lookupVariable(SymbolCatalog.ArrayLiteral).apply(env.lookupVariable(SymbolCatalog.DimensionsKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.CharKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.Str).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((VbFunctionMap.CompoundSlot039 ?? (VbFunctionMap.CompoundSlot039 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbFunctionMap.ToCharArrayName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
            // Appends a Call statement after the definition. The call's callee is the identifier
            // VbFunctionMap.ArrayReverseName and its single argument is the identifier StrArray.
            // Because both statements go to the bottom in this order, the array is declared before
            // it is passed.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.AddPreStatsToBottom,env.lookupVariable(SymbolCatalog.StatementsControl)).apply(env.lookupVariable(SymbolCatalog.CallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply((VbFunctionMap.CompoundSlot038 ?? (VbFunctionMap.CompoundSlot038 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbFunctionMap.ArrayReverseName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.StrArray).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
            // Returns the replacement expression New(StringKeyword(), Param(Id(StrArray))), which
            // reads the array the pre-statements prepared. This return value is not forced here,
            // unlike the two statements above.
            return env.lookupVariable(SymbolCatalog.NewKeyword).apply(env.lookupVariable(SymbolCatalog.StringKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.ParamKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.StrArray).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
        } // end method TranslateStrReverse
		    
        /// <summary>
        /// Arguments extraction.
        /// </summary>
        /// <param name="exp">
        /// the expression being examined.
        /// </param>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression returns null unless exp is a form whose functor is
            // ParamListType. On success it returns the expression, which is then cast to Compound.
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ParamListType)) != null)
            {				
                // Skips the functor by passing cdr, so BindStringArgument sees only the argument
                // list. cframe is passed through so its bindings are kept.
                return this.BindStringArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
            }
			
            // A non-ParamListType expression fails the match, and MatchStrReverseForm returns
            // Compound.nil.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        } // end method MatchParamListForm
		    
        /// <summary>
        /// Arguments extraction.
        /// </summary>
        /// <param name="exp">
        /// the expression being examined.
        /// </param>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStringArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same single-argument rule as the extract methods. For ParamList(s) the cdr is (s)
            // and s is bound, while ParamList() and ParamList(s t) both fail.
            if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                
                // Extends the caller's frame rather than a fresh one, so any bindings already in
                // cframe remain alongside Str.
                cframe =
                    cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Str,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                // Signals failure to MatchParamListForm, which passes this empty stream back
                // unchanged.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } // end if bomb
        } // end method BindStringArgument
		    
        /// <summary>
        /// Arguments extraction.
        /// </summary>
        /// <param name="exp">
        /// the expression being examined.
        /// </param>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractStrConvArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Mirrors ExtractStrReverseArguments: a fresh frame that gets at most one binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame retSeed =
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // exp must have exactly one element. Nil input and lists of two or more elements both
            // give theEmptyStream.
            if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                
                retSeed =
                    retSeed.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return retSeed;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } // end if bomb
        } // end method ExtractStrConvArguments
		    
        /// <summary>
        /// Evaluates the string conversion form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStrConv(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Delegates straight to MatchStrConvForm, which chooses between its two alternatives.
            return this.MatchStrConvForm(env,globals);
        } // end method EvaluateStrConv
		    
        /// <summary>
        /// Matches the string conversion form against its alternatives.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStrConvForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // let solution
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _letsol215669 =
                env.lookupVariable(SymbolCatalog.Expression).getHead();
            // end let solution
            
            // let evaluation
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _lete215672 =
                null;
			
            // let evaluation helper frame
            Zenletia.Kablok.Runtime.evaluator.environments.Frame _letnh215671 =
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // end let evaluation helper frame
			
            bool unaryExprResult_0 = !((_lete215672 = this.MatchStrConvArguments(_letsol215669,_letnh215671,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            // The first alternative is tried first and wins when it matches, so
            // UnwrapAndMatchArguments is consulted only after MatchStrConvArguments fails.
            if(unaryExprResult_0)
            {				
                // The matched frame is adjoined before EvaluateAlternatives runs, so that method
                // sees the bindings through env.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_lete215672.getHead());
                return this.EvaluateAlternatives(env,globals);
            }
            // Reuses the same empty helper frame for the second attempt. The first attempt's
            // failed result is overwritten and never adjoined.
            unaryExprResult_0 = !((_lete215672 = this.UnwrapAndMatchArguments(_letsol215669,_letnh215671,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if(unaryExprResult_0)
            {				
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_lete215672.getHead());
                // TranslateStrConv reads Conversion and Str by name, so the frame from
                // UnwrapAndMatchArguments must supply them through this adjoin.
                return this.TranslateStrConv(env,globals);
            }
            _lete215672 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
            // Neither alternative matched, so the form yields Compound.nil.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        } // end method MatchStrConvForm
		    
        /// <summary>
        /// Resolves the conversion and its mapped name, then builds the conversion call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateStrConv(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // When TestPredicateForm's head is Globals.FALSE, ConversionId is Conversion as bound.
            // Otherwise it is GetCompleteName from the SymbolTable applied to (Conversion).
            // Forcing here ensures ConversionId exists before GetConversionName looks it up.
            env.defineVariable(SymbolCatalog.ConversionId,((this.TestPredicateForm(env,globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?env.lookupVariable(SymbolCatalog.Conversion) : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName,env.lookupVariable(SymbolCatalog.SymbolTable)).apply(env.lookupVariable(SymbolCatalog.Conversion).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)))).forceAllSolutions();
            // GetConversionName reads ConversionId, so this line must follow the previous one. A
            // head that none of its alternatives match leaves NewConversionId as Compound.nil.
            env.defineVariable(SymbolCatalog.NewConversionId,this.GetConversionName(env,globals)).forceAllSolutions();
            // Runs last because BuildStrConvCall reads NewConversionId, ConversionId's sibling, to
            // pick its output shape.
            return this.BuildStrConvCall(env,globals);
        } // end method TranslateStrConv
		    
        /// <summary>
        /// Builds the conversion call, through the strings helper when no mapped name exists.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildStrConvCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // let solution
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _letsol215622 =
                env.lookupVariable(SymbolCatalog.NewConversionId).getHead();
            // end let solution
            
            // let evaluation
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _lete215625 =
                null;
			
            // let evaluation helper frame
            Zenletia.Kablok.Runtime.evaluator.environments.Frame _letnh215624 =
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // end let evaluation helper frame
			
            if (!((_lete215625 = this.MatchNilConversion(_letsol215622, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {				
                // MatchNilConversion returned the untouched empty frame here, so adjoining adds no
                // bindings.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_lete215625.getHead());
                // With no mapped name, builds a Helpers FunCall whose list is StringsHelperName,
                // StrConvName, Str forced to StringType, and Conversion forced to the type VbaName
                // dot VbStrConvName. When LocaleIdQuery's head is FALSE the tail is Compound.nil
                // and the list ends there; otherwise the tail comes from LocaleId forced to
                // LongType through crossAppend.
                return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.FunCall,env.lookupVariable(SymbolCatalog.Helpers)).apply(VbFunctionMap.StringsHelperName.crossCons(VbFunctionMap.StrConvName.crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.Str).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.TypeDot).apply(env.lookupVariable(SymbolCatalog.IdType).apply((VbFunctionMap.CompoundSlot064 ?? (VbFunctionMap.CompoundSlot064 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbFunctionMap.VbaName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(SymbolCatalog.IdType).apply((VbFunctionMap.CompoundSlot042 ?? (VbFunctionMap.CompoundSlot042 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbFunctionMap.VbStrConvName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.Conversion).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons((env.lookupVariable(SymbolCatalog.LocaleIdQuery).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.LongType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.LocaleId).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals);
            }
            else
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(_lete215625 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil).getHead());
                // With a mapped name, builds a direct Funcall of the identifier
                // VbFunctionMap.StrConvFunc. Its arguments are Str forced to StringType and the
                // mapped name as an identifier, plus the same optional LocaleId tail used in the
                // helper branch.
                return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply((VbFunctionMap.CompoundSlot041 ?? (VbFunctionMap.CompoundSlot041 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbFunctionMap.StrConvFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.Str).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.NewConversionId).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons((env.lookupVariable(SymbolCatalog.LocaleIdQuery).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.LongType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.LocaleId).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null,globals);
            }
        } // end method BuildStrConvCall
		    
        /// <summary>
        /// Matches an empty conversion name.
        /// </summary>
        /// <param name="cframe">
        /// the current frame.
        /// </param>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNilConversion(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Succeeds only for Compound.nil. Any other expression, including a mapped name
            // returned by GetConversionName, fails with theEmptyStream.
            if(!(expr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {				
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
			
            // Returns the caller's frame unchanged, since an empty match binds nothing.
            return cframe;
        } // end method MatchNilConversion
        
        /// <summary>
        /// Maps the conversion constant to its name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetConversionName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // let solution
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _letsol215578 =
                env.lookupVariable(SymbolCatalog.ConversionId).getHead();
            // end let solution
            
            // let evaluation
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _lete215581 =
                null;
			
            // let evaluation helper frame
            Zenletia.Kablok.Runtime.evaluator.environments.Frame _letnh215583 =
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // end let evaluation helper frame
			
            bool unaryExprResult_3 = !((_lete215581 = this.TryFormSixthAlternative(_letsol215578,_letnh215583,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            // The alternatives are tested from TryFormSixthAlternative down to
            // TryFormFirstAlternative, then TryFormWideAlternative. The first one that is not
            // theEmptyStream decides the name, so a head matched by several alternatives gets the
            // earliest mapping. Each test starts from the same empty helper frame.
            if(unaryExprResult_3)
            {				
                return VbFunctionMap.VbStrConvHiraganaName;
            }
			
            unaryExprResult_3 = !((_lete215581 = this.TryFormFifthAlternative(_letsol215578,_letnh215583,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if(unaryExprResult_3)
            {				
                return VbFunctionMap.VbStrConvKatakanaName;
            }
			
            unaryExprResult_3 = !((_lete215581 = this.TryFormFourthAlternative(_letsol215578,_letnh215583,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if(unaryExprResult_3)
            {				
                return VbFunctionMap.VbStrConvLowercaseName;
            }
			
            unaryExprResult_3 = !((_lete215581 = this.TryFormThirdAlternative(_letsol215578,_letnh215583,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if(unaryExprResult_3)
            {				
                return VbFunctionMap.VbStrConvNarrowName;
            }
			
            unaryExprResult_3 = !((_lete215581 = this.TryFormSecondAlternative(_letsol215578,_letnh215583,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if(unaryExprResult_3)
            {				
                return VbFunctionMap.VbStrConvProperCaseName;
            }
			
            unaryExprResult_3 = !((_lete215581 = this.TryFormFirstAlternative(_letsol215578,_letnh215583,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if(unaryExprResult_3)
            {				
                return VbFunctionMap.VbStrConvUppercaseName;
            }
			
            // Checked last, so Wide is chosen only when none of the six numbered alternatives
            // matched.
            unaryExprResult_3 = !((_lete215581 = this.TryFormWideAlternative(_letsol215578,_letnh215583,env,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if(unaryExprResult_3)
            {				
                return VbFunctionMap.VbStrConvWideName;
            }
			
            _lete215581 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // No alternative matched. The resulting nil makes BuildStrConvCall take the Helpers
            // path through MatchNilConversion.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        } // end method GetConversionName
		    
        /// <summary>
        /// Tries the last conversion alternative, interleaving it with a delayed evaluation.
        /// </summary>
        /// <param name="exp">
        /// the expression being examined.
        /// </param>
        /// <param name="cframe">
        /// the current frame.
        /// </param>
        /// <param name="env">
        /// the environment.
        /// </param>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryFormWideAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Keeps a copy of the incoming frame reference so the deferred alternative receives
            // the same frame as MatchKeywordTwo.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame __cframe =
                cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __cap =
                null;
            // The first half of the result comes from MatchKeywordTwo on the same expression and
            // frame.
            __cap = MatchKeywordTwo(exp,cframe,env,globals);
            // The second half is wrapped in a GenericPromise over this object with the same four
            // arguments, so it is evaluated lazily and interleaved with MatchKeywordTwo's stream.
            // GetConversionName only checks whether the combined result is theEmptyStream.
            return __cap.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,47,new object[]{exp,__cframe,env,globals}));
        } // end method TryFormWideAlternative
    }
}
