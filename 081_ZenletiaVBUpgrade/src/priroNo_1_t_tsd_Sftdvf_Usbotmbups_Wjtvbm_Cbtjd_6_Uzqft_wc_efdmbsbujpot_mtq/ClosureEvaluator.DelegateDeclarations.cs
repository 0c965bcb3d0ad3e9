/*
 * Pattern matchers for delegate and Sub declaration expressions, plus helpers that test names and
 * decide overrides resolution, all written in one convention: each matcher takes an expression and
 * a Frame of bindings and returns either a Frame extended with new bindings, a stream of
 * alternative frames, or KStream.theEmptyStream for no match. Sequence matchers walk a Compound
 * list element by element, threading the current frame forward while each element yields exactly
 * one result. When an element yields several, they hand the rest of the list to a
 * GenericInternalFunction and flatmap over the alternatives. Binding helpers add named values such
 * as Name, Modifiers or Rest to the frame. Filters and resolution checks adjoin a frame to the
 * Environment so that functions looked up by symbol can read those bindings.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
{
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.utils;

    public partial class ClosureEvaluator : ClosureAtom
    {
        #region Methods for Lambda's.

            //Definitions
            public Flowable MatchAnySequence(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                 // Passes the list twice: once as the cursor that advances and once as iseg, the
                 // unchanged start of the segment, which is forwarded to the continuation.
                 return MatchAnySequenceFrom(exp, exp, cframe, env, globals);
            }



        
            public Flowable MatchAnySequenceFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                 Flowable tmpInterm = null;
                // Each element must produce a non-empty result. For a three-element list whose
                // elements all yield one frame, the loop ends at nil and MatchSequenceEnd returns
                // the final frame.
                while(!(exp == Compound.nil))
                {
                    if ((tmpInterm = MatchAnyItem(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
                    {
                        exp=exp.cdr;
                        // With a single result the loop carries on with that frame. Otherwise the
                        // remaining elements are matched once per alternative frame through the
                        // flatmap below, and this loop stops.
                        if (tmpInterm.isSingletonStream())
                        {
                            cframe = (Frame)tmpInterm.getHead();
                        }
                        else
                        {
                            // exp has already moved past the current element, so the continuation
                            // receives only the elements still unmatched.
                            return tmpInterm.flatmap(new GenericInternalFunction(this, 83, new object[] { exp, iseg, env, globals }));
                        }
                    }
                    else
                    {
                    	// When an element fails, exp is still non-nil here, so MatchSequenceEnd
                    	// returns the empty stream and the whole sequence fails.
                    	return MatchSequenceEnd(exp,cframe,env,globals);
                    }
                }
                return MatchSequenceEnd(exp,cframe,env,globals);       
            }
        
            public Flowable MatchAnyItem(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                 // Accepts any element and leaves the frame unchanged, so MatchAnySequence
                 // succeeds on every proper list.
                 return cframe;
            }
        
            public Flowable MatchSequenceEnd(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                 // Success requires that the whole list was consumed. Any leftover element means
                 // failure.
                 if (exp == Compound.nil)
                {
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;   
                }
            }
        
            public Flowable MatchDelegateDecl(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                 // wfeFunctorCheckExpression returns null unless exp is headed by
                 // VbDelegateDeclKey. The arguments after the functor are then matched as a
                 // sequence.
                 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbDelegateDeclKey)) != null)
                {
                    return MatchDelegateDeclArgs(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;   
                }  
            }
        
            public Flowable MatchDelegateDeclArgs(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                 return MatchDelegateDeclArgsFrom(exp, exp, cframe, env, globals);
            }



        
            public Flowable MatchDelegateDeclArgsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                 Flowable tmpInterm = null;
                while(!(exp == Compound.nil))
                {
                    // Same threading scheme as MatchAnySequenceFrom, with MatchDelegateDeclArg as
                    // the per-element test and a different continuation for multiple results.
                    if ((tmpInterm = MatchDelegateDeclArg(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
                    {
                        exp=exp.cdr;
                        if (tmpInterm.isSingletonStream())
                        {
                            cframe = (Frame)tmpInterm.getHead();
                        }
                        else
                        {
                            return tmpInterm.flatmap(new GenericInternalFunction(this, 82, new object[] { exp, iseg, env, globals }));
                        }
                    }
                    else
                    {
                    	return MatchDelegateDeclEnd(exp,cframe,env,globals);
                    }
                }
                return MatchDelegateDeclEnd(exp,cframe,env,globals);       
            }
        
            public Flowable MatchDelegateDeclArg(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                 // Every argument is accepted without new bindings, so any delegate declaration
                 // with a proper argument list matches.
                 return cframe;
            }
        
            public Flowable MatchDelegateDeclEnd(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                 if (exp == Compound.nil)
                {
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;   
                }
            }

        
            public Flowable RegisterSubEventName(Environment env, Globals globals)
            {
                 // Must run before the next statement, which reads CurrentSubEventName back from
                 // env. forceAllSolutions makes sure the assignment has been carried out first.
                 env.setVariable(MigrationSymbols.CurrentSubEventName, env.lookupVariable(MigrationSymbols.Name)).forceAllSolutions();
                 // Builds a one-element list holding the event name, appends it to the current
                 // CurrentClassEventNameList, passes the result through the function bound to
                 // Segment, and stores that as the new list.
                 return env.setVariable(MigrationSymbols.CurrentClassEventNameList, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.CurrentClassEventNameList).crossAppend(env.lookupVariable(MigrationSymbols.CurrentSubEventName).crossCons(Compound.nil)), null, globals));
            }    

        
            public Flowable MatchSubDecl2(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                 // Only expressions headed by VbSubDeclKey are matched further. Any other
                 // expression yields the empty stream.
                 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbSubDeclKey)) != null)
                {
                    return MatchSubDeclArgs2(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;   
                }  
            }
        
            public Flowable MatchSubDeclArgs2(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                 // The first three arguments are positional: Modifiers, then Type, then the name.
                 // A list with fewer than three elements fails at the first missing position.
                 if (exp != Compound.nil)
                {
                    cframe = cframe.addBinding(new Binding(MigrationSymbols.Modifiers, exp.car));
                    exp = exp.cdr;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                if (exp != Compound.nil)
                {
                    cframe = cframe.addBinding(new Binding(MigrationSymbols.Type, exp.car));
                    exp = exp.cdr;
                }
                else
                {
                    return KStream.theEmptyStream;
                }

                if (exp != Compound.nil)
                {
                    // The name is bound and must pass FilterNameIsString. Each surviving frame is
                    // then passed, together with the elements after the name, to the continuation.
                    return FilterNameIsString(BindName(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 81, new object[] { exp.cdr, env, globals }));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        
            public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                 return BindRest(exp, exp, cframe, env, globals);  
            }
        
        
            public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                 // Binds Rest to a SegmentAtom spanning the whole remaining list up to nil, so
                 // nothing is left unmatched.
                 return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
            }
        
            public Flowable FilterNameIsString(Flowable matchresult, Environment env, Globals globals)
            {
                 // A failed earlier match short-circuits here, so IsString is never called.
                 if (matchresult == KStream.theEmptyStream)
                {
                    return KStream.theEmptyStream;
                }
                Flowable tmpInterm = null;
                // Adjoining the candidate frame makes its Name binding visible to IsNameString.
                tmpInterm = IsNameString(env.adjoin((Frame)matchresult), globals);
                if (tmpInterm == KStream.theEmptyStream)
                {
                    tmpInterm = KStream.theEmptyStream;
                }
                else
                {
                    if (tmpInterm.isSingletonStream())
                    {
                        // A single non-FALSE result keeps the original match frame, not the
                        // IsString result. A FALSE result discards the match.
                        if (tmpInterm != Globals.FALSE)            
                        {
                            tmpInterm = matchresult;
                        }
                        else
                        {
                            tmpInterm = KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        // For several IsString results, the original match result is carried along
                        // so that the continuation can return it for the results that pass.
                        tmpInterm = tmpInterm.flatmap(new GenericInternalFunction(this, 80, new object[] { matchresult }));
                    }
                }
                return tmpInterm;
            }

        
            public Flowable IsNameString(Environment env, Globals globals)
            {
                 // Calls the function bound to IsString with a one-element argument list holding
                 // the value of Name.
                 return env.lookupVariable(MigrationSymbols.IsString).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(Compound.nil), null, globals);
            }
        
            public Flowable BindName(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                 cframe = cframe.addBinding(new Binding(MigrationSymbols.Name, exp));
                return cframe;
            }    

            public Flowable IsOverridesResolution(Environment env, Globals globals)
            {            
                 // Obtains the current signature by calling GetSubSignature with no arguments and
                 // keeping only the first result.
                 Sexp fa = env.lookupVariable(MigrationSymbols.GetSubSignature).apply(Compound.nil, null, globals).getHead();
                Flowable answerof_exist = null;
                Frame fm = PairFrame.nil;

                // Matching starts from an empty frame, so only the five signature fields are bound
                // when the match succeeds.
                if ((answerof_exist = MatchPmeSignature(fa, fm, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)answerof_exist.getHead());
                    // With a signature, the answer is FALSE unless Vb7NameConflict reports a
                    // conflict for PmeName. With a conflict, GetConflictResolutionScheme, given
                    // the signature and the access level derived from Modifiers, must equal
                    // OverridesUpperKeyword, and then IsOverridableProp decides on
                    // VbUserControlPrefix joined to PmeName.
                    return (env.lookupVariable(MigrationSymbols.Vb7NameConflict).apply(env.lookupVariable(MigrationSymbols.PmeName).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? env.lookupVariable(MigrationSymbols.IsEqual).apply(VbUpgradeAtoms.OverridesUpperKeyword.crossCons(env.lookupVariable(MigrationSymbols.GetConflictResolutionScheme).apply(env.lookupVariable(MigrationSymbols.GetSubSignature).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.GetAccessLevel).apply(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(MigrationSymbols.IsOverridableProp).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(VbUpgradeAtoms.VbUserControlPrefix.crossCons(env.lookupVariable(MigrationSymbols.PmeName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals) : Globals.FALSE);
                }
                else
                {
                    fm = PairFrame.nil;
                    env = env.adjoin((Frame)fm.getHead());
                    // Without a signature match, only the resolution-scheme comparison against
                    // OverridesUpperKeyword decides. No name-conflict or overridable-property
                    // check is made.
                    return (env.lookupVariable(MigrationSymbols.IsEqual).apply(VbUpgradeAtoms.OverridesUpperKeyword.crossCons(env.lookupVariable(MigrationSymbols.GetConflictResolutionScheme).apply(env.lookupVariable(MigrationSymbols.GetSubSignature).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.GetAccessLevel).apply(env.lookupVariable(MigrationSymbols.Modifiers).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals));
                }
            }

        
            public Flowable MatchPmeSignature(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                 // Requires the AmpPmeSignature functor before its arguments are examined.
                 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpPmeSignature)) != null)
                {
                    return MatchPmeSignatureArgs(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;   
                }    
            }
        
            public Flowable MatchPmeSignatureArgs(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                 // Exactly five arguments are accepted and bound in order: PmeClass, AccessType,
                 // PmeName, ReturnType, ArgTypes. A list of four or six elements yields the empty
                 // stream.
                 if (exp.Length() == 5)
                {
                    cframe = cframe.addBinding(new Binding(MigrationSymbols.PmeClass, exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(MigrationSymbols.AccessType, exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(MigrationSymbols.PmeName, exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(MigrationSymbols.ReturnType, exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(MigrationSymbols.ArgTypes, exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;   
                }   
            }
        
            public Flowable OrElseAlternative(Sexp arg, Environment env, Globals globals)
            {
                 // The condition must already be a concrete value. A symbolic argument raises
                 // UnknownErrorException.
                 if (arg.symbolicP())
                {
                    throw new UnknownErrorException("Condition not reducible to constant"); 
                }
                if (((Sexp)arg) == Globals.FALSE)
                {            
                    // Only a FALSE condition evaluates the alternative, whose results are passed
                    // through a continuation with the same env and globals.
                    return m79990(env, globals).flatmap(new GenericInternalFunction(this, 78, new object[] { env, globals }));
                }
                else
                {                
                    // Any value other than FALSE is returned as it is, so the alternative is never
                    // evaluated.
                    return (Sexp)arg;
                }
            }
    

        #endregion
    }
}
