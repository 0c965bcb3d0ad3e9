/*
 * Implements four pattern-matching rules, and apply picks one by closureid. Each rule matches its
 * argument list against a pattern, binds the matched parts in a Frame, and evaluates a result in
 * the closure's environment extended by that frame. Rule 3 accepts a VB user type that passes a
 * struct guard, looks up its definition and answers TRUE or FALSE by which of two definition forms
 * it matches. Rule 2 answers TRUE for five fixed type forms, rule 1 answers FALSE for any single
 * argument, and rule 0 builds a call to AddDefaultHandleIntptrForAsAnyParam from three arguments.
 * Matches are streams of frames, with theEmptyStream meaning failure; alternatives and further
 * solutions are deferred as GenericPromise or GenericInternalFunction objects holding a label and
 * a state array, which come back through call.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


    /// <summary>
    /// Marked Serializable; apart from the base ClosureAtom state, the only field this class adds
    /// is closureid.
    /// </summary>
    [System.Serializable]
    public class PatternClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Pattern head for rule 3: the argument list must hold exactly one element, so an empty
        /// list or two or more elements fail at once with theEmptyStream. The element goes through
        /// BindTypedItem and then the struct guard in ContinueWithMatch, so the result is either
        /// empty or a frame binding TypeAtom.
        /// </summary>
        public Flowable EvaluateFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe2 = BindTypedItem(exp.car, cframe, env, globals);
                return ContinueWithMatch(cframe2, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Applies the CheckCondition guard to a successful match, evaluating it in env extended
        /// with the match frame so TypeAtom is visible. An empty guard fails. A single guard value
        /// passes the frame through unless it is FALSE. A guard stream of several values is
        /// flat-mapped through call label 8, which yields the frame once per non-FALSE value: for
        /// example, a guard stream (TRUE FALSE TRUE) yields the frame twice.
        /// </summary>
        public Flowable ContinueWithMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // This check must come first, because the cast to Frame on the guard line is valid
            // only for a non-empty result, which BindTypedItem returns as a frame.
            if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable __ifres;
                __ifres = null;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition = CheckCondition(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
                if ((condition == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    __ifres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (condition.isSingletonStream())
                    {
                        // The test is by reference against the FALSE object, so any other value
                        // counts as success.
                        if ((condition != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                        {
                            __ifres = matchresult;
                        }
                        else
                        {
                            __ifres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable conditionStream = condition;
                        // Each guard element is sent to call with label 8, and the frame travels
                        // in state[0] so it can be returned for that element.
                        global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq.PatternClosure4 fun = this;
                        int funlabel = 8;
                        object[] stateArray = new object[] {
                                matchresult};
                        __ifres = conditionStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(fun, funlabel, stateArray));
                    }
                }
                return __ifres;
            }
        }
        
        
        /// <summary>
        /// Guard for rule 3. It applies the function bound to IsAStructAtom to the bound type and
        /// looks only at the first result. If that is FALSE the guard is FALSE; otherwise the guard
        /// is whatever ProcessingNativeTypeDeclAtom holds in the environment, which may be a
        /// multi-valued stream and is then handled by ContinueWithMatch's flatmap branch.
        /// </summary>
        public Flowable CheckCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(Symbols.IsAStructAtom).apply(env.lookupVariable(Symbols.TypeAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(Symbols.ProcessingNativeTypeDeclAtom);
        }
        
        
        /// <summary>
        /// Succeeds only when AMHelper.isType accepts exp as a VbUserTypeAtom type, returning the
        /// frame with TypeAtom bound to exp. Otherwise it returns theEmptyStream before any binding
        /// is made.
        /// </summary>
        public Flowable BindTypedItem(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.VbUserTypeAtom, exp, env, globals))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeAtom, exp));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        
        /// <summary>
        /// Body of rule 3, entered both from apply for a direct call and from call label 9 once per
        /// frame.
        /// </summary>
        public Flowable EvaluateCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ExecuteAndMatch(env, globals);
        }

        
        /// <summary>
        /// Looks up the type's definition by applying the callable that MUtils.the_sexecuting
        /// builds from GetTypeAtom and the SymbolTableAtom value to the bound type, keeping the
        /// first result. That value is tried against the TypeDefinitionsAtom pattern, and any match
        /// gives FALSE. Otherwise it is tried against the TypeDefinitionAtom pattern, and a match
        /// gives TRUE; anything else gives FALSE. The frames produced here decide only emptiness;
        /// no binding from them is read.
        /// </summary>
        public Flowable ExecuteAndMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp birdtrack = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetTypeAtom, env.lookupVariable(Symbols.SymbolTableAtom)).apply(env.lookupVariable(Symbols.TypeAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame binds = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Order matters: MatchHead is tried first, so a value that both patterns would accept
            // yields FALSE.
            if(((cframe = MatchHead(birdtrack, binds, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                if(((cframe = MatchTail(birdtrack, binds, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
                else
                {
                    cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            }
        }
        

        
        /// <summary>
        /// Accepts exp only when WfeHelper.wfeFunctorCheckExpression returns non-null for
        /// TypeDefinitionAtom. Its argument list (the cdr) is then bound as one segment; otherwise
        /// the result is theEmptyStream.
        /// </summary>
        public Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // exp is reassigned to the checker's result, so the Compound cast below applies to
            // what the checker returned, not to the original input.
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeDefinitionAtom)) != null)
            {
                return BindSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Binds the whole argument list as one segment, passing exp as both the segment start and
        /// the current position.
        /// </summary>
        public Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegment(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Binds SAtom to a SegmentAtom running from exp to the list end (Compound.nil). This step
        /// has no failing branch, so once MatchTail's functor check passes, an argument list of any
        /// length, including an empty one, succeeds.
        /// </summary>
        public Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SAtom, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        
        /// <summary>
        /// Same shape as MatchTail but checked against TypeDefinitionsAtom. Its arguments are then
        /// searched element by element by MatchSegmentPattern.
        /// </summary>
        public Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeDefinitionsAtom)) != null)
            {
                return MatchRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Starts the search with the segment start and the current position both at the head of
        /// the argument list.
        /// </summary>
        public Flowable MatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchSegmentPattern(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Scans the list in order for elements that MatchElement accepts, with backtracking.
        /// S1Atom is bound to a SegmentAtom from iseg to the current position, that is, the
        /// elements skipped before the candidate. On a hit, that hit's frames come first,
        /// interleaved with a label 7 promise that resumes the scan at the next element. Example
        /// with list (a b c) where a and b are tried: a fails and the end moves to b; if b matches,
        /// S1 covers (a) and S2 covers (c), and the promise later tries c with a fresh S1 covering
        /// (a b).
        /// </summary>
        public Flowable MatchSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Keeps the frame from before S1 is bound, so a resumed scan binds its own S1 instead
            // of stacking a second one on top.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframerecur = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframefalse = null;
            // The segment is bound once and then moved with setEnd as elements are skipped, so the
            // S1 value in the frame always ends at the element being tested.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom __ry_segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1Atom, __ry_segment));
            // An empty list skips the loop, and a list with no accepted element runs off the end;
            // both reach the final line and fail.
            while((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if(((cframefalse = MatchElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframePromise = cframefalse;
                    global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq.PatternClosure4 fun = this;
                    int funlabel = 7;
                    object[] stateArray = new object[] {
                            exp, 
                            iseg, 
                            cframerecur, 
                            env, 
                            globals};
                    // The positions after this hit are not scanned now; they are handed to the
                    // stream as a GenericPromise carrying the rest of the list, the list start,
                    // the pre-S1 frame, env and globals.
                    return cframePromise.interleave(new GenericPromise(fun, funlabel, stateArray));
                }
                else
                {
                    exp = exp.cdr;
                    __ry_segment.setEnd(exp);
                }
            }
            // exp is Compound.nil here, so MatchElement takes its nil branch and this returns
            // theEmptyStream.
            return MatchElement(exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Tests one element with MatchFunctorArgs. Each frame it yields is sent through call label
        /// 6, which binds S2 to the elements after this one. A nil list returns theEmptyStream.
        /// </summary>
        public Flowable MatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq.PatternClosure4 fun = this;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframingmark = MatchFunctorArgs(exp.car, cframe, env, globals);
                int funlabel = 6;
                // state[0] is the remainder after the tested element; label 6 uses it as the S2
                // segment.
                object[] stateArray = new object[] {
                        exp.cdr, 
                        env, 
                        globals};
                return cframingmark.flatmap(new GenericInternalFunction(fun, funlabel, stateArray));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Binds the remaining elements as the S2 segment, passing exp as both start and position.
        /// </summary>
        public Flowable AddTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return AddTailSegmentAtom(exp, exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Binds S2Atom to a SegmentAtom from exp to the list end. There is no failing branch, so
        /// an element already accepted stays accepted even when it is the last one and exp is nil.
        /// </summary>
        public Flowable AddTailSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2Atom, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        
        /// <summary>
        /// The element must be accepted by wfeFunctorCheckExpression for EpairAtom; its argument
        /// list then goes to MatchTwoArgs, and any other element fails.
        /// </summary>
        public Flowable MatchFunctorArgs(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EpairAtom)) != null)
            {
                return MatchTwoArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Requires exactly two arguments: the first is bound to FieldNameAtom, the second to
        /// FieldTypeAtom, and then the field predicate runs. Example: (x T) binds FieldName x and
        /// FieldType T, while (x) or (x T U) fail with theEmptyStream.
        /// </summary>
        public Flowable MatchTwoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The field name is bound before the length check on the rest; if that check
                // fails, only theEmptyStream is returned, so this binding is dropped.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FieldNameAtom, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable chos = BindSingleItem(exp.car, cframe, env, globals);
                return ContinueWithPredicate(chos, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        

        /// <summary>
        /// Same guard scheme as ContinueWithMatch, but using EvaluatePredicate and call label 5.
        /// The frame holds FieldName and FieldType, and TypeAtom comes from the rule 3 frame
        /// already adjoined to env by apply or label 9.
        /// </summary>
        public Flowable ContinueWithPredicate(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable __ifres;
                __ifres = null;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable predicate = EvaluatePredicate(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
                if ((predicate == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    __ifres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (predicate.isSingletonStream())
                    {
                        if ((predicate != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                        {
                            __ifres = matchresult;
                        }
                        else
                        {
                            __ifres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable predicateStream = predicate;
                        global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq.PatternClosure4 fun = this;
                        int funlabel = 5;
                        object[] stateArray = new object[] {
                                matchresult};
                        __ifres = predicateStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(fun, funlabel, stateArray));
                    }
                }
                return __ifres;
            }
        }
        

        
        /// <summary>
        /// Returns FALSE when the first result of the EqualQueryAtom function says FieldType equals
        /// Type. Otherwise it returns FALSE when the first result of the IsBittableTypeAtom
        /// function on FieldType is not FALSE, and TRUE in all remaining cases. The bittable test
        /// runs only after the equality test has returned FALSE. Example: a field whose type is the
        /// same value as Type gives FALSE without calling the bittable test.
        /// </summary>
        public Flowable EvaluatePredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(Symbols.EqualQueryAtom).apply(env.lookupVariable(Symbols.FieldTypeAtom).crossCons(env.lookupVariable(Symbols.TypeAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : (env.lookupVariable(Symbols.IsBittableTypeAtom).apply(env.lookupVariable(Symbols.FieldTypeAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        
        
        /// <summary>
        /// Binds FieldTypeAtom to exp unconditionally; this step has no failing branch.
        /// </summary>
        public Flowable BindSingleItem(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FieldTypeAtom, exp));
            return cframe;
        }
        
        
        /// <summary>
        /// Pattern head for rule 2: exactly one argument, which is passed to the chain of
        /// alternatives in MatchSequenceItem. Any other length fails.
        /// </summary>
        public Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return MatchSequenceItem(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        

        /// <summary>
        /// Tries five alternative patterns on the same element, in this order: the AmpByteAtom form
        /// here, then through call labels 3, 2, 1 and 0 the AmpIntegerAtom form, the AmpLongAtom
        /// form, the AmpStringAtom form and a VbFixlenStringTypeAtom type. Each later alternative
        /// is deferred in a promise interleaved after the earlier results, so every alternative
        /// contributes frames. Each returns the incoming frame unchanged on success, so the
        /// alternatives add no bindings.
        /// </summary>
        public Flowable MatchSequenceItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Every alternative starts from this same frame, which is passed to each step of the
            // chain in the state array.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframerecur = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframefalse = null;
            cframefalse = MatchLeadingFunctor(exp, cframe, env, globals);
            global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq.PatternClosure4 fun = this;
            int funlabel = 3;
            object[] stateArray = new object[] {
                    exp, 
                    cframerecur, 
                    env, 
                    globals};
            return cframefalse.interleave(new GenericPromise(fun, funlabel, stateArray));
        }
        
        
        /// <summary>
        /// Last alternative: the frame passes through only when AMHelper.isType accepts exp as a
        /// VbFixlenStringTypeAtom type.
        /// </summary>
        public Flowable MatchTypeOrPass(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.VbFixlenStringTypeAtom, exp, env, globals))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        
        /// <summary>
        /// Alternative reached through call label 1: the AmpStringAtom form.
        /// </summary>
        public Flowable MatchPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchFunctorEnd(exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Alternative reached through call label 2: the AmpLongAtom form.
        /// </summary>
        public Flowable MatchSuffix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchCallFunctor(exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Alternative reached through call label 3: the AmpIntegerAtom form.
        /// </summary>
        public Flowable MatchBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchWrappedFunctor(exp, cframe, env, globals);
        }
        
        
        /// <summary>
        /// Accepts only an expression that wfeFunctorCheckExpression accepts for AmpStringAtom, and
        /// then only when its argument list is empty.
        /// </summary>
        public Flowable MatchFunctorEnd(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpStringAtom)) != null)
            {
                return MatchEndOfList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Succeeds only on an empty argument list, so a bare AmpString form passes while one
        /// carrying any argument fails.
        /// </summary>
        public Flowable MatchEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Accepts only an expression that wfeFunctorCheckExpression accepts for AmpLongAtom, with
        /// an empty argument list.
        /// </summary>
        public Flowable MatchCallFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpLongAtom)) != null)
            {
                return MatchEmptyEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Returns the frame unchanged for an empty argument list and theEmptyStream for anything
        /// else.
        /// </summary>
        public Flowable MatchEmptyEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Accepts only an expression that wfeFunctorCheckExpression accepts for AmpIntegerAtom,
        /// with an empty argument list.
        /// </summary>
        public Flowable MatchWrappedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpIntegerAtom)) != null)
            {
                return MatchEmptyTerminal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Returns the frame unchanged for an empty argument list and theEmptyStream for anything
        /// else.
        /// </summary>
        public Flowable MatchEmptyTerminal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// First alternative of rule 2: an expression accepted for AmpByteAtom, with an empty
        /// argument list.
        /// </summary>
        public Flowable MatchLeadingFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpByteAtom)) != null)
            {
                return MatchEmptyLeading(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        
        /// <summary>
        /// Returns the frame unchanged for an empty argument list and theEmptyStream for anything
        /// else.
        /// </summary>
        public Flowable MatchEmptyLeading(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Body of rule 2; the result is TRUE whatever the frame binds.
        /// </summary>
        public Flowable ReturnTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        
        
        /// <summary>
        /// Pattern head for rule 1: exactly one argument, bound to NoBittableTypeAtom with no test
        /// of its value. Any other length fails.
        /// </summary>
        public Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NoBittableTypeAtom, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Body of rule 1; the result is FALSE whatever was bound.
        /// </summary>
        public Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        
        
        /// <summary>
        /// Pattern head for rule 0: exactly three arguments, bound in order to RefExpressionAtom,
        /// HandleNameAtom and IntptrNameAtom. Example: (r h p) binds Ref r, Handle h and Intptr p,
        /// while a list of two or four elements fails.
        /// </summary>
        public Flowable BindThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if((exp.Length() == 3))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.RefExpressionAtom, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.HandleNameAtom, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IntptrNameAtom, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        
        /// <summary>
        /// Applies the AddDefaultHandleIntptrForAsAnyParamAtom function to four arguments: the
        /// three bound values and a fourth value. The fourth comes from applying FuncallAtom to the
        /// result of DotAtom applied to two values: IdAtom applied to the handle name, and IdAtom
        /// applied to the list (AddrOfPinnedObjectAtom). That single-element list is created on
        /// first use and cached in NativeDeclarationAtoms.CompoundSlot19, so later calls reuse the
        /// same Compound.
        /// </summary>
        public Flowable BuildResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.AddDefaultHandleIntptrForAsAnyParamAtom).apply(env.lookupVariable(Symbols.RefExpressionAtom).crossCons(env.lookupVariable(Symbols.HandleNameAtom).crossCons(env.lookupVariable(Symbols.IntptrNameAtom).crossCons(env.lookupVariable(Symbols.FuncallAtom).apply(env.lookupVariable(Symbols.DotAtom).apply(env.lookupVariable(Symbols.IdAtom).apply(env.lookupVariable(Symbols.HandleNameAtom).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.IdAtom).apply(((NativeDeclarationAtoms.CompoundSlot19 != null) ? NativeDeclarationAtoms.CompoundSlot19 : (NativeDeclarationAtoms.CompoundSlot19 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(NativeDeclarationAtoms.AddrOfPinnedObjectAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        
        
        /// <summary>
        /// Resumption point for deferred steps. The runtime passes back the label and state array
        /// stored in a GenericInternalFunction or GenericPromise, and for flatmap steps arg is the
        /// current stream element. Labels: 9 runs the rule 3 body per frame, 8 and 5 are guard
        /// filters, 7 resumes the segment scan, 6 binds S2, 4 runs the rule 2 body per frame, and 3
        /// to 0 run the next alternative. Each state array layout must match the one its creator
        /// stored, or the casts here fail.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable val = null;
            bool __doCallRes;
            object[] __internalStateOBJ;
            
           switch (label)
            {

               
                case 9:
                    // The head of arg is the match frame. The adjoined environment is stored in
                    // the static InternalFunction.addjoinresult, a field shared across instances,
                    // and read straight away on the next line; env is this closure's environment.
                    global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    val = EvaluateCall(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 8:
                    // A FALSE guard element discards the frame; any other element yields the frame
                    // kept in state[0].
                    __doCallRes = (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                    if((__doCallRes == false))
                    {
                        val = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 7:
                    // Resumes the scan after the hit, with the remainder after the hit, the
                    // original list start, the pre-S1 frame, env and globals from the state array.
                    val = MatchSegmentPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
               
                case 6:
                    // arg is a frame produced by MatchFunctorArgs, and state[0] is the list after
                    // the matched element, which becomes the S2 segment.
                    val = AddTailSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 5:
                    // Same filter as label 8, for the field predicate stream created in
                    // ContinueWithPredicate.
                    __doCallRes = (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                    if((__doCallRes == false))
                    {
                        val = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 4:
                    // Same adjoin scheme as label 9, then the rule 2 body runs for this frame.
                    global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    val = ReturnTrue(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
              
                case 3:
                    // Labels 3, 2 and 1 each try one alternative and interleave a promise for the
                    // next label, copying the same element, frame, env and globals forward; label
                    // 0 tries the last alternative and ends the chain.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailrecurse = MatchBody(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq.PatternClosure4 fun = this;
                    int funlabel = 2;
                    __internalStateOBJ = new object[] {
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), 
                        ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), 
                        ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), 
                        ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))};
                    val = tailrecurse.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(fun, funlabel, __internalStateOBJ));
                    break;
                case 2:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailrecurse1 = MatchSuffix(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq.PatternClosure4 fun1 = this;
                    int funlabel1 = 1;
                    __internalStateOBJ = new object[] {
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), 
                        ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), 
                        ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), 
                        ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))};
                    val = tailrecurse1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(fun1, funlabel1, __internalStateOBJ));
                    break;
                case 1:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailrecurse2 = MatchPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq.PatternClosure4 fun2 = this;
                    int funlabel2 = 0;
                    __internalStateOBJ = new object[] {
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), 
                        ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), 
                        ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), 
                        ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))};
                    val = tailrecurse2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(fun2, funlabel2, __internalStateOBJ));
                    break;
                case 0:
                    // End of the chain: if the fixed-length string type test fails too, this adds
                    // nothing to the stream.
                    val = MatchTypeOrPass(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
        
            }
            return val;
        }
        
        
        /// <summary>
        /// Selects which rule apply runs (0 to 3). It is set by the constructor and passed on by
        /// getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The environment goes to the base ClosureAtom, where apply and call read it as env.
        /// </summary>
        public PatternClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Runs the rule chosen by closureid on args. exp acts as a mode value: CallXOperatorAtom
        /// makes rules 3 and 2 map their body over every matching frame and turns a failed match
        /// into an empty stream. Any other exp makes those rules use only the first frame, and on a
        /// failed match exp itself is returned if it is a SymbolAtom; otherwise an exception is
        /// thrown.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable val = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            bool __doCallRes;
            object[] __internalStateOBJ;
            
            switch (closureid)
            {
                case 3:
                    // Rule 3. If the match fails, cframe is theEmptyStream and the fallback after
                    // the switch decides the result.
                    cframe = EvaluateFirst(args, env, globals);
                    __doCallRes = (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if((__doCallRes == true))
                    {
                        // Outside CallX mode, only the first frame (getHead) is used and the body
                        // runs once directly. In CallX mode, every frame goes through call label 9
                        // with globals in the state array.
                        __doCallRes = (exp != Symbols.CallXOperatorAtom);
                        if((__doCallRes == true))
                        {
                            val = EvaluateCall(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead()))), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable infun = cframe;
                            global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq.PatternClosure4 fun = this;
                            int funlabel = 9;
                            __internalStateOBJ = new object[] {
                                    globals};
                            val = infun.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(fun, funlabel, __internalStateOBJ));
                        }
                    }
                    break;
                case 2:
                    // Rule 2, with the same two modes as rule 3, using ReturnTrue directly or call
                    // label 4.
                    cframe = MatchSequence(args, env, globals);
                    __doCallRes = (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if((__doCallRes == true))
                    {
                        __doCallRes = (exp != Symbols.CallXOperatorAtom);
                        if((__doCallRes == true))
                        {
                            val = ReturnTrue(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead()))), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable infun1 = cframe;
                            global::Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq.PatternClosure4 fun1 = this;
                            int funlabel1 = 4;
                            __internalStateOBJ = new object[] {
                                    globals};
                            val = infun1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(fun1, funlabel1, __internalStateOBJ));
                        }
                    }
                    break;
                case 1:
                    // Rules 1 and 0 do not test exp on success; they always evaluate against the
                    // first frame.
                    cframe = BindFirstArgument(args, env, globals);
                    __doCallRes = (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if((__doCallRes == true))
                    {
                        val = ReturnFalse(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead()))), globals);
                    }
                    break;
                case 0:
                    cframe = BindThreeArguments(args, env, globals);
                    __doCallRes = (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if((__doCallRes == true))
                    {
                        val = BuildResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead()))), globals);
                    }
                    break;
            }
            // Runs for any rule whose match failed. Example: rule 1 called with two arguments gets
            // theEmptyStream from BindFirstArgument; a SymbolAtom exp is then returned,
            // CallXOperatorAtom gives an empty stream, and any other exp throws
            // OutOfTheLanguageException.
            __doCallRes = (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if((__doCallRes == false))
            {
                __doCallRes = (exp != Symbols.CallXOperatorAtom);
                if((__doCallRes == false))
                {
                    val = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    __doCallRes = (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if(__doCallRes == true)
                    {
                        val = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return val;
        }
        
        
        /// <summary>
        /// Returns the same rule bound to another environment; the globals argument is passed as
        /// null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new PatternClosure4(closureid, env, null);
        }
    }
}
