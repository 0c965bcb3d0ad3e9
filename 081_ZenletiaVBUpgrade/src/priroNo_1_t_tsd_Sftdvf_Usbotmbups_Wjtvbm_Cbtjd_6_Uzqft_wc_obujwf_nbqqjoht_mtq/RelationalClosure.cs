/*
 * Rewrites list-shaped expressions by pattern matching and returns the results as lazy streams, in
 * the style of a small relational rule engine. Each instance is one of five closures selected by
 * closureid. apply matches the argument list against that closure's pattern, producing frames of
 * variable bindings, and then builds a result by applying functions looked up by symbol in the
 * environment extended with a matched frame. Matching is split into many small steps chained with
 * flatmap or interleave. Deferred steps reenter through call with a numeric label and a state
 * array whose order must match the constructing site.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime;
    /// <summary>
    /// Marked serializable so closures can be stored with the data that refers to them; only
    /// closureid and the base environment hold state.
    /// </summary>
    [System.Serializable]
    public class RelationalClosure : ClosureAtom
    {
        /// <summary>
        /// Closure 4 pattern: args must be a list of exactly one element, such as ((F a b)); any
        /// other length yields the empty stream, which apply treats as no match.
        /// </summary>
        public Flowable EvaluateHead(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Both tests compare by reference, so nil means the shared Compound.nil sentinel, not
            // any structurally empty list.
            if ((((object)(exp) != (object)Compound.nil) && ((object)((Compound)(exp).cdr) == (object)Compound.nil)))
            {
                return EvaluateExpression((Sexp)(exp.car), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// wfeCheckExpression returns null when the argument fails its check; a non-null result is
        /// cast to Compound for the sequence walk.
        /// </summary>
        public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((object)(exp = WfeHelper.wfeCheckExpression((Sexp)(exp)))) != null))
            {
                return EvaluateCompoundSequence((Compound)(exp), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches the head element of the list as an operand, then continues with the tail under
        /// label 10 for every frame the head produced.
        /// </summary>
        public Flowable EvaluateCompoundSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((object)(exp) != (object)Compound.nil))
            {
                Flowable results = (Flowable)(EvaluateOperand((Sexp)(exp.car), cframe, env, globals));
                // The state array is tail, env, globals, in the order that call case 10 reads
                // back.
                return results.flatmap(new GenericInternalFunction(this, 10, exp.cdr, env, globals));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Starts the members scan with iseg and exp equal, so the segment initially spans zero
        /// elements.
        /// </summary>
        public Flowable EvaluateSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateSegmentLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Greedily collects a leading run of elements that are not of the
        /// PinvokeSortableClassStatementAtom type into NonSortableMembersAtom, then hands the
        /// remainder to the tail scan. Example: for tail (a b S1 S2), where only S1 and S2 are of
        /// that type, a and b are consumed, S1 stops the loop, and the tail scan starts at (S1 S2)
        /// with the segment covering (a b).
        /// </summary>
        public Flowable EvaluateSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable results = null;
            Frame oldFrame = cframe;
            // The segment object is bound before the loop and then widened in place by setEnd, so
            // the frame passed on sees its final extent.
            SegmentAtom theSegment = (SegmentAtom)(new SegmentAtom(iseg, exp));
            // cframe carries the segment binding and is what the tail scan receives, while
            // oldFrame tracks the per-element frames without it.
            cframe = cframe.addBinding(new Binding(Symbols.NonSortableMembersAtom, theSegment));
            while ((!((object)(exp) == (object)Compound.nil)))
            {
                // RequireNonEmptyFrame inverts the type test: it yields a frame only when the
                // element is not of the sortable type.
                if (((object)(results = (Flowable)(RequireNonEmptyFrame((Sexp)(exp.car), oldFrame, env, globals))) != (object)KStream.theEmptyStream))
                {
                    exp = (Compound)(exp.cdr);
                    // A single frame lets the loop continue in place; otherwise the rest of the
                    // scan is deferred per frame through label 9.
                    if (results.isSingletonStream())
                    {
                        oldFrame = (Frame)(results.getHead());
                    }
                    else
                    {
                        // State is remaining list, segment start, env, globals, matching call case
                        // 9.
                        return results.flatmap(new GenericInternalFunction(this, 9, exp, iseg, env, globals));
                    }
                }
                else
                {
                    // The first element of the sortable type ends this segment; the tail scan then
                    // begins at that element.
                    return EvaluateTailSegment(exp, cframe, env, globals);
                }
                // Runs after advancing, so the end always points just past the last consumed
                // element; if the first element is already of the sortable type, this never runs
                // and the segment stays empty.
                theSegment.setEnd(exp);
            }
            return EvaluateTailSegment(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Negates CheckAtomFrame: a non-empty result from the type test becomes the empty stream,
        /// and vice versa.
        /// </summary>
        public Flowable RequireNonEmptyFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((object)(CheckAtomFrame((Sexp)(exp), cframe, env, globals)) != (object)KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Starts the sortable scan with a zero-length segment at the current position.
        /// </summary>
        public Flowable EvaluateTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateTailLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Mirror of the members loop: it consumes elements that are of the
        /// PinvokeSortableClassStatementAtom type into SortableMembersAtom. It must reach the end
        /// of the list to match; for (S1 b), the element b stops the loop with a non-nil remainder
        /// and FinishTailFrame yields the empty stream.
        /// </summary>
        public Flowable EvaluateTailLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable results = null;
            Frame oldFrame = cframe;
            SegmentAtom theSegment = (SegmentAtom)(new SegmentAtom(iseg, exp));
            // Bound before the loop and widened by setEnd below, as in the members loop.
            cframe = cframe.addBinding(new Binding(Symbols.SortableMembersAtom, theSegment));
            while ((!((object)(exp) == (object)Compound.nil)))
            {
                if (((object)(results = (Flowable)(CheckListFrame((Sexp)(exp.car), oldFrame, env, globals))) != (object)KStream.theEmptyStream))
                {
                    exp = (Compound)(exp.cdr);
                    if (results.isSingletonStream())
                    {
                        oldFrame = (Frame)(results.getHead());
                    }
                    else
                    {
                        // State is remaining list, segment start, env, globals, matching call case
                        // 8.
                        return results.flatmap(new GenericInternalFunction(this, 8, exp, iseg, env, globals));
                    }
                }
                else
                {
                    // Stopping early leaves exp non-nil, which FinishTailFrame rejects.
                    return FinishTailFrame(exp, cframe, env, globals);
                }
                theSegment.setEnd(exp);
            }
            return FinishTailFrame(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Yields the frame only for elements of the sortable type; its test is identical to
        /// CheckAtomFrame's.
        /// </summary>
        public Flowable CheckListFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(AMHelper.isType(Symbols.PinvokeSortableClassStatementAtom, (Sexp)(exp), env, globals)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Accepts the frame only when the whole list has been consumed.
        /// </summary>
        public Flowable FinishTailFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((object)(exp) == (object)Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable CheckAtomFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(AMHelper.isType(Symbols.PinvokeSortableClassStatementAtom, (Sexp)(exp), env, globals)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Binds the operand in two alternative frames, then adds the FunctorAtom binding to each
        /// through label 7.
        /// </summary>
        public Flowable EvaluateOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable results = null;
            results = (Flowable)(EvaluateJoinedOperand((Sexp)(exp), cframe, env, globals));
            return results.flatmap(new GenericInternalFunction(this, 7, exp, env, globals));
        }
        
        /// <summary>
        /// Binds FunctorAtom to the operand itself, which the result builders later apply as a
        /// function.
        /// </summary>
        public Flowable BindOperandSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.FunctorAtom, exp));
            return cframe;
        }
        
        /// <summary>
        /// Produces two alternatives for the same operand: one binding PercentClassAtom now, and
        /// one binding PercentModuleAtom later through a promise with label 6, merged by
        /// interleave.
        /// </summary>
        public Flowable EvaluateJoinedOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame oldFrame = cframe;
            Flowable results = null;
            results = (Flowable)(BindFirstOperand((Sexp)(exp), cframe, env, globals));
            // The promise captures oldFrame, the frame before the first binding, so the second
            // alternative does not include PercentClassAtom.
            return results.interleave(new GenericPromise(this, 6, exp, oldFrame, env, globals));
        }
        
        public Flowable BindSecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.PercentModuleAtom, exp));
            return cframe;
        }
        
        public Flowable BindFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.PercentClassAtom, exp));
            return cframe;
        }
        
        /// <summary>
        /// Result for closure 4: the FunctorAtom function applied to one list made of the
        /// non-sortable members followed by the sortable members. Those sortable members are first
        /// passed through the function bound to GroupPinvokeDeclarationsAtom, then
        /// SortPinvokeGroupsAtom, then FlattenPinvokeGroupsAtom.
        /// </summary>
        public Flowable BuildResultList(Environment env, Globals globals)
        {
            // Each crossCons with nil wraps a value into a one-element argument list, and
            // crossAppend with nil ends the concatenated list; null is passed as the call's exp
            // argument.
            return env.lookupVariable(Symbols.FunctorAtom).apply(env.lookupVariable(Symbols.NonSortableMembersAtom).crossAppend(env.lookupVariable(Symbols.FlattenPinvokeGroupsAtom).apply(env.lookupVariable(Symbols.SortPinvokeGroupsAtom).apply(env.lookupVariable(Symbols.GroupPinvokeDeclarationsAtom).apply(env.lookupVariable(Symbols.SortableMembersAtom).crossCons((Flowable)(Compound.nil)), null, globals).crossCons((Flowable)(Compound.nil)), null, globals).crossCons((Flowable)(Compound.nil)), null, globals).crossAppend((Flowable)(Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Closure 2 pattern: exactly one argument, which must pass wfeCheckExpression; the head
        /// becomes the functor and the rest is kept as a whole.
        /// </summary>
        public Flowable EvaluateFirstPair(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((((object)(exp) != (object)Compound.nil) && ((object)((Compound)(exp).cdr) == (object)Compound.nil)))
            {
                return EvaluateWfeSexp((Sexp)(exp.car), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable EvaluateWfeSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((object)(exp = WfeHelper.wfeCheckExpression((Sexp)(exp)))) != null))
            {
                return EvaluatePairTail((Compound)(exp), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches the head element through the lead-operand steps, then binds the remaining
        /// elements under label 4.
        /// </summary>
        public Flowable EvaluatePairTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((object)(exp) != (object)Compound.nil))
            {
                Flowable results = (Flowable)(EvaluateLeadOperand((Sexp)(exp.car), cframe, env, globals));
                return results.flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Unlike the members scan, this tail accepts every remaining element with no per-element
        /// test.
        /// </summary>
        public Flowable BindSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentTailLoop(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindSegmentTailLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds AnythingElementsAtom to a segment running from exp to the end of the list; it
            // always succeeds, even on an empty tail.
            return cframe = cframe.addBinding(new Binding(Symbols.AnythingElementsAtom, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Same two-alternative binding as EvaluateOperand, with labels 2 and 3 instead of 6 and 7.
        /// </summary>
        public Flowable EvaluateLeadOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable results = null;
            results = (Flowable)(EvaluateJoinedLead((Sexp)(exp), cframe, env, globals));
            return results.flatmap(new GenericInternalFunction(this, 3, exp, env, globals));
        }
        
        public Flowable BindLeadFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.FunctorAtom, exp));
            return cframe;
        }
        
        /// <summary>
        /// Same as EvaluateJoinedOperand: PercentClassAtom now, and PercentModuleAtom later via the
        /// label 2 promise from the untouched frame.
        /// </summary>
        public Flowable EvaluateJoinedLead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame oldFrame = cframe;
            Flowable results = null;
            results = (Flowable)(BindFirstLead((Sexp)(exp), cframe, env, globals));
            return results.interleave(new GenericPromise(this, 2, exp, oldFrame, env, globals));
        }
        
        public Flowable BindSecondLead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.PercentModuleAtom, exp));
            return cframe;
        }
        
        public Flowable BindFirstLead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.PercentClassAtom, exp));
            return cframe;
        }
        
        /// <summary>
        /// Result for closure 2: it maps a fresh closure 3 over the AnythingElementsAtom elements
        /// via the function bound to MapSegmentAtom, stores the mapped list as
        /// NewAnythingElementsAtom, and forces all solutions so the stored value is fully evaluated
        /// before lookup. It then applies FunctorAtom to that list.
        /// </summary>
        public Flowable BuildGoalResult(Environment env, Globals globals)
        {
            ((Sexp)(env.defineVariable(Symbols.NewAnythingElementsAtom, env.lookupVariable(Symbols.MapSegmentAtom).apply(new RelationalClosure(3, env, globals).crossCons(env.lookupVariable(Symbols.AnythingElementsAtom).crossCons((Flowable)(Compound.nil))), null, globals)))).forceAllSolutions();
            return env.lookupVariable(Symbols.FunctorAtom).apply(env.lookupVariable(Symbols.NewAnythingElementsAtom).crossAppend((Flowable)(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Closure 3 pattern: exactly one argument, bound to XAtom.
        /// </summary>
        public Flowable BindFirstPairFrame(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((((object)(exp) != (object)Compound.nil) && ((object)((Compound)(exp).cdr) == (object)Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(Symbols.XAtom, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Delegates to ResolveFunctorName with the environment that already holds XAtom.
        /// </summary>
        public Flowable ResolveLookupBinding(Environment env, Globals globals)
        {
            return ResolveFunctorName(env, globals);
        }
        
        /// <summary>
        /// Unwraps the element bound to XAtom: an EpairAtom form with a key and a one-element
        /// segment, such as (EpairAtom k &lt;v&gt;), yields v. Any other element is rebound to
        /// XAtom and returned unchanged.
        /// </summary>
        public Flowable ResolveFunctorName(Environment env, Globals globals)
        {
            Sexp expr = ((Sexp)(env.lookupVariable(Symbols.XAtom).getHead()));
            Flowable results = null;
            Frame cframe = PairFrame.nil;
            // Each branch adjoins the matched frame to env before looking up, so the lookup sees
            // the new binding.
            if (((object)(results = (Flowable)(CheckFunctorExpression((Sexp)(expr), cframe, env, globals))) != (object)KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)(results.getHead()));
                return env.lookupVariable(Symbols.BodyAtom);
            }
            else if (((object)(results = (Flowable)(BindFunctorFrame((Sexp)(expr), PairFrame.nil, env, globals))) != (object)KStream.theEmptyStream))
            {
                // BindFunctorFrame always returns a frame, so every element that is not an
                // EpairAtom form takes this branch.
                env = env.adjoin((Frame)(results.getHead()));
                return env.lookupVariable(Symbols.XAtom);
            }
            else
            {
                throw (OutOfTheLanguageException)(new OutOfTheLanguageException(NativeDeclarationAtoms.MatchCaseAtom));
            }
        }
        
        /// <summary>
        /// Binds XAtom to the expression with no test, so this match never fails.
        /// </summary>
        public Flowable BindFunctorFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.XAtom, expr));
            return cframe;
        }
        
        /// <summary>
        /// wfeFunctorCheckExpression returns non-null only when the expression is headed by
        /// EpairAtom; its arguments, the cdr, are then matched.
        /// </summary>
        public Flowable CheckFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((object)(exp = WfeHelper.wfeFunctorCheckExpression((Sexp)(exp), (Sexp)(Symbols.EpairAtom)))) != null))
            {
                return BindFunctorArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly two arguments. It binds KeyAtom to the first, and the second must be a
        /// SegmentAtom whose value holds a single element.
        /// </summary>
        public Flowable BindFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(Symbols.KeyAtom, exp.car));
                exp = (Compound)(exp.cdr);
                Flowable results;
                // A plain list in second position is rejected; only a SegmentAtom is unwrapped
                // with segmentValue.
                if ((exp.car is SegmentAtom))
                {
                    if (((object)(results = BindFunctorVariable(((Compound)(((Sexp)(((SegmentAtom)(exp.car)).segmentValue())))), cframe, env, globals)) == (object)KStream.theEmptyStream))
                    {
                        return KStream.theEmptyStream;
                    }
                    cframe = (Frame)(results);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                exp = (Compound)(exp.cdr);
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds BodyAtom to the sole element of a one-element list; lists of any other length give
        /// the empty stream.
        /// </summary>
        public Flowable BindFunctorVariable(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((object)(exp) != (object)Compound.nil) && ((object)((Compound)(exp).cdr) == (object)Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(Symbols.BodyAtom, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Closure 1 pattern: exactly one argument, bound to AnythingAtom.
        /// </summary>
        public Flowable BindFirstNamedFrame(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((((object)(exp) != (object)Compound.nil) && ((object)((Compound)(exp).cdr) == (object)Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(Symbols.AnythingAtom, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Closure 1 therefore returns its single argument unchanged.
        /// </summary>
        public Flowable LookupNamedVariable(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.AnythingAtom);
        }
        
        /// <summary>
        /// Closure 0 pattern: one argument, which must be a SegmentAtom whose value is a non-empty
        /// list headed by an EpairAtom form.
        /// </summary>
        public Flowable EvaluateNamedPair(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((((object)(exp) != (object)Compound.nil) && ((object)((Compound)(exp).cdr) == (object)Compound.nil)))
            {
                return EvaluateNamedSegment((Sexp)(exp.car), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// A plain list is rejected here; only segment values are walked.
        /// </summary>
        public Flowable EvaluateNamedSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is SegmentAtom))
            {
                return EvaluateNamedList(((Compound)(((Sexp)(((SegmentAtom)(exp)).segmentValue())))), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches the first element as an EpairAtom form, then binds every following element under
        /// label 0.
        /// </summary>
        public Flowable EvaluateNamedList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((object)(exp) != (object)Compound.nil))
            {
                Flowable results = (Flowable)(EvaluateNamedFunctor((Sexp)(exp.car), cframe, env, globals));
                return results.flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable EvaluateNamedBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindNamedSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds RestAtom to a segment from exp to the list end, which may be empty.
        /// </summary>
        public Flowable BindNamedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.RestAtom, new SegmentAtom(exp, Compound.nil)));
        }
        
        public Flowable EvaluateNamedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((object)(exp = WfeHelper.wfeFunctorCheckExpression((Sexp)(exp), (Sexp)(Symbols.EpairAtom)))) != null))
            {
                return BindNamedArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires at least one argument, bound to NameAtom. Exactly one more must follow, such as
        /// (EpairAtom n &lt;b1 b2&gt;).
        /// </summary>
        public Flowable BindNamedArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((object)(exp) != (object)Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(Symbols.NameAtom, exp.car));
                exp = (Compound)(exp.cdr);
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Zero or two or more remaining arguments after the name fail the match.
            if ((((object)(exp) != (object)Compound.nil) && ((object)((Compound)(exp).cdr) == (object)Compound.nil)))
            {
                return EvaluateNamedArg((Sexp)(exp.car), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The second argument must be a SegmentAtom whose value list is bound in full.
        /// </summary>
        public Flowable EvaluateNamedArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is SegmentAtom))
            {
                return EvaluateSegmentArg(((Compound)(((Sexp)(((SegmentAtom)(exp)).segmentValue())))), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable EvaluateSegmentArg(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentArg(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds BodyAtom to all elements of the segment value, from exp to the end.
        /// </summary>
        public Flowable BindSegmentArg(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.BodyAtom, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Result for closure 0: the function bound to SegmentAtom applied to one list made of the
        /// BodyAtom elements followed by RestAtom passed through FlattenPinvokeGroupsAtom.
        /// </summary>
        public Flowable BuildNamedResult(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.SegmentAtom).apply((Flowable)(((Flowable)(env.lookupVariable(Symbols.BodyAtom))).crossAppend((Flowable)(((Flowable)(env.lookupVariable(Symbols.FlattenPinvokeGroupsAtom)).apply((Flowable)(((Flowable)(env.lookupVariable(Symbols.RestAtom)).crossCons((Flowable)(Compound.nil)))), null, globals))).crossAppend((Flowable)(Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Resumes a deferred step. label names the step, state holds the values captured when the
        /// step was deferred, and arg is the frame, or the stream whose head is the frame, produced
        /// by the previous step.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable results = null;
            switch (label)
            {
                case 11:
                    // InternalFunction.addjoinresult is a shared static slot, written here and
                    // read on the next line, so it is valid only during this case.
                    InternalFunction.addjoinresult = (Environment)(env.adjoin((Frame)(((Sexp)(arg)).getHead())));
                    results = BuildResultList(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                
                case 10:
                    results = EvaluateSegmentBody((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
                    break;
                
                case 9:
                    results = EvaluateSegmentLoop((Compound)state[0], (Compound)state[1], (Frame)(arg), (Environment)state[2], (Globals)state[3]);
                    break;
                
                case 8:
                    results = EvaluateTailLoop((Compound)state[0], (Compound)state[1], (Frame)(arg), (Environment)state[2], (Globals)state[3]);
                    break;
                
                case 7:
                    results = BindOperandSexp((Sexp)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
                    break;
                
                case 6:
                    // Labels 6 and 2 ignore arg, because the frame comes from the promise's
                    // captured state rather than from the stream being extended.
                    results = BindSecondOperand((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                
                case 5:
                    InternalFunction.addjoinresult = (Environment)(env.adjoin((Frame)(((Sexp)(arg)).getHead())));
                    results = BuildGoalResult(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                
                case 4:
                    results = BindSegmentTail((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
                    break;
                
                case 3:
                    results = BindLeadFrame((Sexp)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
                    break;
                
                case 2:
                    results = BindSecondLead((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                
                case 1:
                    InternalFunction.addjoinresult = (Environment)(env.adjoin((Frame)(((Sexp)(arg)).getHead())));
                    results = BuildNamedResult(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                
                case 0:
                    results = EvaluateNamedBody((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
                    break;
                
                // An unknown label leaves results null.
                default:
                    break;
            }
            return results;
        }
        
        /// <summary>
        /// Runs the closure selected by closureid on args. Without CallXOperatorAtom as exp, only
        /// the first matching frame is used. With it, every matching frame is continued through
        /// labels 11, 5 or 1.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable results = null;
            Flowable matched = null;
            // Only ids 0 to 4 have cases; any other id leaves both matched and results null, so
            // null is returned.
            switch (closureid)
            {
                case 3:
                    if (((object)(matched = (Flowable)(BindFirstPairFrame(args, (Environment)(env), globals))) != (object)KStream.theEmptyStream))
                    {
                        results = ResolveLookupBinding((Environment)(env.adjoin((Frame)(matched.getHead()))), globals);
                    }
                    break;
                
                case 4:
                    if (((object)(matched = (Flowable)(EvaluateHead(args, (Environment)(env), globals))) != (object)KStream.theEmptyStream))
                    {
                        // exp is compared by reference with the CallXOperatorAtom symbol,
                        // selecting all-solutions mode.
                        if (((object)(exp) == (object)Symbols.CallXOperatorAtom))
                        {
                            results = (Flowable)(matched.flatmap(new GenericInternalFunction(this, 11, globals)));
                        }
                        else
                        {
                            results = (Flowable)(BuildResultList((Environment)(env.adjoin((Frame)(matched.getHead()))), globals));
                        }
                    }
                    break;
                
                case 2:
                    if (((object)(matched = (Flowable)(EvaluateFirstPair(args, (Environment)(env), globals))) != (object)KStream.theEmptyStream))
                    {
                        if (((object)(exp) == (object)Symbols.CallXOperatorAtom))
                        {
                            results = (Flowable)(matched.flatmap(new GenericInternalFunction(this, 5, globals)));
                        }
                        else
                        {
                            results = (Flowable)(BuildGoalResult((Environment)(env.adjoin((Frame)(matched.getHead()))), globals));
                        }
                    }
                    break;
                
                case 1:
                    if (((object)(matched = (Flowable)(BindFirstNamedFrame(args, (Environment)(env), globals))) != (object)KStream.theEmptyStream))
                    {
                        results = (Flowable)(LookupNamedVariable((Environment)(env.adjoin((Frame)(matched.getHead()))), globals));
                    }
                    break;
                
                case 0:
                    if (((object)(matched = (Flowable)(EvaluateNamedPair(args, (Environment)(env), globals))) != (object)KStream.theEmptyStream))
                    {
                        if (((object)(exp) == (object)Symbols.CallXOperatorAtom))
                        {
                            results = (Flowable)(matched.flatmap(new GenericInternalFunction(this, 1, globals)));
                        }
                        else
                        {
                            results = (Flowable)(BuildNamedResult((Environment)(env.adjoin((Frame)(matched.getHead()))), globals));
                        }
                    }
                    break;
                
                default:
                    break;
            }
            // No match has three outcomes: an empty stream in all-solutions mode, the symbol
            // itself when exp is a SymbolAtom, and otherwise an OutOfTheLanguageException carrying
            // exp.
            if (((object)matched == (object)KStream.theEmptyStream))
            {
                if (((object)exp == (object)Symbols.CallXOperatorAtom))
                {
                    results = (Flowable)(KStream.theEmptyStream);
                }
                else if ((exp is SymbolAtom))
                {
                    results = (Flowable)(exp);
                }
                else
                {
                    throw (OutOfTheLanguageException)(new OutOfTheLanguageException(exp));
                }
            }
            return results;
        }
        
        /// <summary>
        /// Chooses which pattern and result builder apply uses, and is also used by getcopy; the
        /// constructor sets it.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Copies keep the same closure id but bind to the given environment; globals is passed as
        /// null, which the constructor does not use.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new RelationalClosure((int)(closureid), env, null);
        }
        
        /// <summary>
        /// globals is accepted but not stored; only env reaches the base class.
        /// </summary>
        public RelationalClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
    }
}
