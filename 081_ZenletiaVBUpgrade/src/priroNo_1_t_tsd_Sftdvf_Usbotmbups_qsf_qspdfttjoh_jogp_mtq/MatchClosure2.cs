/*
 * Implements four list-rewriting rules in one closure class, chosen by closureid: rule 3 matches
 * an ArgMarker form and rebuilds it with its type and default values evaluated, rule 1 matches a
 * two-operand FunType form and maps rule 2 over its argument list, rule 2 evaluates one type, and
 * rule 0 checks a TypeMarker term and evaluates it while keeping two collection-type properties.
 * Each rule runs in two phases: a chain of matcher methods threads a Frame of bindings along the
 * operand list and returns it, or theEmptyStream on failure, and a builder then reads those
 * bindings back from env adjoined with that frame. Where a match step yields more than one frame,
 * the rest of the chain resumes through GenericInternalFunction objects that call back into call
 * with a numeric label and saved state. apply picks the rule, uses either the first matched frame
 * or all of them depending on whether exp is CallxOperator, and handles the no-match fallback.
 */
using System;
using Constants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq.Constants;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq {
    /// <summary>
    /// Matchers return either a Frame, which serves as a one-element Flowable, or
    /// KStream.theEmptyStream, and failure is detected everywhere by comparing against
    /// theEmptyStream by reference.
    /// </summary>
    [Serializable()]
    public class MatchClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry matcher for rule 3: accepts only an argument list of exactly one element and
        /// starts matching that element with an empty PairFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Run(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // For args (x) the test passes; for () or (x y) it fails and theEmptyStream is
            // returned.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return RunBody(exp.car, frame, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeFunctorCheckExpression returns the expression when it is a form headed by
            // ArgMarker and null otherwise; only the functor's operands (the cdr) are passed on.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArgMarker)) != null)
                return ProcessArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Pure forwarding step of the matcher chain; the operand list reaches InterleaveSolve
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return InterleaveSolve(exp, cframe, env, globals);
        }
        /// <summary>
        /// Produces two alternatives for an optional prefix: one where the first operand is an
        /// (Optional) marker that is consumed and HasOptional becomes TRUE, and one where nothing
        /// is consumed and HasOptional is FALSE. The leading flag cell built here is what
        /// BindSegment strips off into the binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSolve(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval;
            // An empty operand list still goes through BindSegment; it ends in theEmptyStream
            // there because CheckTypedHead needs a type and a name.
            if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == (exp)) {
                return BindSegment(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
            }

            // Only the first operand is tested for the Optional marker.
            retval = EvalOperand(exp.car, cframe, env, globals);
            if (retval != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Label 6 continues each frame from the marker branch with the list after the
                // marker, while interleave merges in the FALSE branch, which still starts from the
                // full list, so a leading (Optional) is also tried as an ordinary element.
                // Example: for ((Optional) (Byval) T x) the first branch binds HasOptional to TRUE
                // and continues at ((Byval) T x).
                return retval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, exp, env, globals)).interleave(BindSegment(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
            }

            // No marker at the head, so only the branch that keeps the whole list remains.
            return BindSegment(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
        }
        /// <summary>
        /// Forwarding step kept so the marker test has its own place in the chain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ReadNextArg(exp, cframe, env, globals);
        }
        /// <summary>
        /// Expects a cell whose car is the TRUE/FALSE flag and whose cdr is the remaining operands;
        /// the flag is bound to HasOptional, which BuildQueryPlan later compares against
        /// Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.HasOptional, exp.car));
                exp = exp.cdr;
            } else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // The same list is passed as both the current position and the segment start, so the
            // Byval segment begins right here.
            return IterateSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Greedily consumes a run of leading (Byval) markers, records the run as a SegmentAtom
        /// bound to IsByval, then hands the remainder to CheckTypedHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IterateSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
            // pframe is the frame the marker test runs against; cframe gets the IsByval binding
            // before the loop because the segment's end is filled in afterwards by setEnd.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame pframe = cframe;
            // The segment starts at iseg and initially ends at exp, so it is empty when no marker
            // follows.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom framesegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsByval, framesegment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // A non-empty result means exp.car is a Byval form with no operands; any other
                // element stops the loop and the rest goes to CheckTypedHead.
                if ((retval = EvalStep(exp.car, pframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    exp = exp.cdr;
                    // With exactly one frame the loop continues in place; otherwise each frame
                    // resumes through label 5 with the same iseg and the advanced exp, which
                    // builds a fresh segment binding for that branch.
                    if (retval.isSingletonStream()) {
                        pframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(retval.getHead()));
                    } else {
                        return retval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, exp, iseg, env, globals));
                    }
                } else
                    return CheckTypedHead(exp, cframe, env, globals);
                // Moves the segment end past the consumed marker; because the SegmentAtom object
                // is already bound in cframe, the binding sees each extension. Example: for
                // ((Byval) (Byval) T x) the segment ends up covering both markers and
                // CheckTypedHead receives (T x).
                framesegment.setEnd(exp);
            }
            // Reached when the list runs out during the loop; CheckTypedHead then rejects the
            // empty remainder.
            return CheckTypedHead(exp, cframe, env, globals);
        }
        /// <summary>
        /// Forwarding step for the per-element Byval test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ReadEndMarker(exp, cframe, env, globals);
        }
        /// <summary>
        /// Requires at least two more elements: the first must satisfy AMHelper.isType for VbType
        /// and is bound to TypeSlot, the second is bound to ArgName without any check; either one
        /// missing yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTypedHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.VbType, exp.car, env, globals))
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeSlot, exp.car));
                exp = exp.cdr;
            } else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ArgName, exp.car));
                exp = exp.cdr;
            } else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // Whatever follows the name, possibly nothing, becomes the default-value part.
            return BindRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds DefaultValue to a segment from exp to the end of the list, so an empty remainder
        /// gives an empty segment rather than a failure; the extended frame is the single result,
        /// and iseg is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DefaultValue, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Succeeds only for a Byval form with no operands, returning the frame unchanged; (Byval
        /// z) or any other element fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadEndMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Byval)) != null)
                return FinishIfEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same shape as ReadEndMarker but for the Optional functor; the frame comes back
        /// untouched, so this test adds no binding of its own.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadNextArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Optional)) != null)
                return CloseIfEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CloseIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Rebuilds the ArgMarker form from the rule 3 bindings by applying the ArgMarker value to
        /// a new operand list: a prefix from Segment called with no operands when HasOptional is
        /// FALSE, or from Optional called with no operands otherwise, then the Byval segment, then
        /// the type passed through EvalTypeInEnvironment, the ArgName, and the DefaultValue segment
        /// passed with env.optimize() to Eval. crossAppend splices a list value in place while
        /// crossCons adds one element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildQueryPlan(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // HasOptional is compared by reference to Globals.FALSE, the same object
            // InterleaveSolve placed in the flag cell.
            return env.lookupVariable(Symbols.ArgMarker).apply(((Zenletia.Kablok.Runtime.evaluator.Globals.FALSE == env.lookupVariable(Symbols.HasOptional).getHead()) ? env.lookupVariable(Symbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals) : env.lookupVariable(Symbols.Optional).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).crossAppend(env.lookupVariable(Symbols.IsByval).crossAppend(env.lookupVariable(Symbols.EvalTypeInEnvironment).apply(env.lookupVariable(Symbols.TypeSlot).crossCons(        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ArgName).crossCons(env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.DefaultValue).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
        }
        /// <summary>
        /// Entry matcher for rule 1, with the same one-element argument check as Run.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return ParseHeader(exp.car, frame, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseHeader(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only a FunType form passes; its operands go to BindPair.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FunType)) != null)
                return BindPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly two operands, bound in order to RetType and Args; Length() is checked
        /// first so both car reads stay inside the list. Example: (FunType R (A B)) binds RetType
        /// to R and Args to (A B).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.RetType, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args, exp.car));
                exp = exp.cdr;
                return cframe;
            } else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Rebuilds the FunType form from the return type passed through EvalTypeInEnvironment and
        /// MapSegment over Args, then applies the FunType value to it; the mapped function is a new
        /// rule 2 closure over the current env, so each argument type is resolved with the same
        /// bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildJoinPlan(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.FunType).apply(env.lookupVariable(Symbols.EvalTypeInEnvironment).apply(env.lookupVariable(Symbols.RetType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.MapSegment).apply(new MatchClosure2(2, env, globals).crossCons(env.lookupVariable(Symbols.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Rule 2's matcher: any single argument is accepted without a shape check and bound to
        /// ArgType; zero or several arguments fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ArgType, exp.car));
                return frame;
            } else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Returns the EvalTypeInEnvironment result for that one argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProjectSingle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.EvalTypeInEnvironment).apply(env.lookupVariable(Symbols.ArgType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Entry matcher for rule 0: after the one-element check the term is matched and bound,
        /// then label 2 filters each frame by the IsTyped test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandMatches(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return EvalCandidate(exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, env, globals));
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Applies IsTyped to the bound term; label 2 in call inspects the result to keep or drop
        /// the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildProjection(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.IsTyped).apply(env.lookupVariable(Symbols.TypeSlot).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalCandidate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MapCandidates(exp, cframe, env, globals);
        }
        /// <summary>
        /// ReadTerm only checks the shape; label 0 then binds the original expression, saved in the
        /// state, to TypeSlot for every frame, since ReadTerm's reassignment of exp stays local to
        /// it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapCandidates(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
            retval = ReadTerm(exp, cframe, env, globals);
            return retval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp, env, globals));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeSlot, exp));
            return cframe;
        }
        /// <summary>
        /// Accepts a TypeMarker form and passes its operand list to CheckTermEnd.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeMarker)) != null)
                return CheckTermEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes only when there is exactly one operand and it is equalp to
        /// Constants.TypeMarkerTag; an empty list, a second operand or any other value fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTermEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Constants.TypeMarkerTag)))
                return cframe;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Rule 0's builder: reads InnerCollectionType and InnerCollectionKeyType off the bound
        /// term through MUtils.the_sexecuting and stores them as new env variables, evaluates the
        /// term with Eval in env.optimize(), then passes the saved values back through the matching
        /// setter calls. Reads come before Eval and writes after it, so the values written back are
        /// the ones the term held before evaluation; forceAllSolutions makes each lazy stream run
        /// at that point.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAll(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.InnerCollectionType, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.InnerCollectionType, env.lookupVariable(Symbols.TypeSlot))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.InnerCollectionKeyType, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.InnerCollectionKeyType, env.lookupVariable(Symbols.TypeSlot))))).forceAllSolutions();
            env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.TypeSlot).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // Writes the captured values back onto the term; the term itself is the result.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.SetInnerCollectionType, env.lookupVariable(Symbols.TypeSlot)).apply(env.lookupVariable(Symbols.InnerCollectionType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.SetInnerCollectionKeyType, env.lookupVariable(Symbols.TypeSlot)).apply(env.lookupVariable(Symbols.InnerCollectionKeyType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(Symbols.TypeSlot);
        }
        /// <summary>
        /// Continuation entry for GenericInternalFunction: label picks the step to resume, state
        /// holds the values captured when that function was created in the same order, and arg is
        /// the current stream element.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call  (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            switch (label) {
                case 7 : 
                    // Labels 7, 4 and 3 finish a match in CallxOperator mode: each matched frame
                    // is adjoined to the closure's own env, stored in the shared static
                    // InternalFunction.addjoinresult, and the matching builder runs on it.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    ret = BuildQueryPlan(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state [0])));
                    break;
                case 6 : 
                    // state[0] is the list whose car was the (Optional) marker; its cdr skips the
                    // marker, and TRUE is the HasOptional flag for this branch.
                    ret = BindSegment(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state [0])).cdr), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state [1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state [2])));
                    break;
                case 5 : 
                    // Resumes the Byval loop for one of several frames, with state holding the
                    // remaining list and the segment start.
                    ret = IterateSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state [0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state [1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state [2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state [3])));
                    break;
                case 4 : 
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    ret = BuildJoinPlan(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state [0])));
                    break;
                case 3 : 
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    ret = SolveAll(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state [0])));
                    break;
                case 2 : 
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
                    // Tests the term bound in this frame with IsTyped.
                    retval = BuildProjection(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state [0])).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg))), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state [1])));
                    if (retval == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    } else {
                        if (retval.isSingletonStream()) {
                            // A singleton result that is not the FALSE object keeps the frame;
                            // FALSE drops it.
                            if (retval != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                                return arg;
                            }

                            ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        } else {
                            // Several IsTyped results: label 1 checks each one and yields the
                            // frame once per non-FALSE result.
                            return retval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, arg));
                        }
                    }

                    break;
                case 1 : 
                    if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                        ret = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state [0]));
                    } else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 0 : 
                    // Binds the whole term saved in state[0] to TypeSlot in the frame from
                    // ReadTerm.
                    ret = BindTerm(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state [0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state [1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state [2])));
                    break;
            }

            return ret;
        }
        /// <summary>
        /// Selects the rule apply runs (0, 1, 2 or 3); getcopy carries it over to copies.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored; only env reaches the base class, and call and the builders use
        /// that env.
        /// </summary>
        public MatchClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// Runs the matcher for closureid on args. When exp is not CallxOperator only the first
        /// matched frame is used and the builder's result is returned directly; when it is, every
        /// matched frame goes through the labelled continuation, so the result is a stream over all
        /// matches.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retvalue = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable checkargs = null;
            switch (closureid) {
                case 2 : 
                    // Rule 2 builds from its single frame and has no CallxOperator variant.
                    checkargs = BindSingle(args, env, globals);
                    if (checkargs != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        retvalue = ProjectSingle(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(checkargs.getHead()))), globals);
                    }

                    break;
                case 3 : 
                    // Rule 3: BuildQueryPlan on the first frame, or label 7 over all frames.
                    checkargs = Run(args, env, globals);
                    if (checkargs != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        if (exp != Symbols.CallxOperator) {
                            retvalue = BuildQueryPlan(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(checkargs.getHead()))), globals);
                        } else
                            retvalue = checkargs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, globals));
                    }

                    break;
                case 1 : 
                    // Rule 1: BuildJoinPlan on the first frame, or label 4 over all frames.
                    checkargs = ParseQuery(args, env, globals);
                    if (checkargs != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        if (exp != Symbols.CallxOperator) {
                            retvalue = BuildJoinPlan(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(checkargs.getHead()))), globals);
                        } else
                            retvalue = checkargs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, globals));
                    }

                    break;
                case 0 : 
                    // Rule 0: SolveAll on the first frame, or label 3 over all frames.
                    checkargs = ExpandMatches(args, env, globals);
                    if (checkargs != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        if (exp != Symbols.CallxOperator) {
                            retvalue = SolveAll(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(checkargs.getHead()))), globals);
                        } else
                            retvalue = checkargs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, globals));
                    }

                    break;
            }

            // No match: in CallxOperator mode the result is an empty stream; otherwise exp itself
            // is returned when it is a SymbolAtom, and any other exp raises
            // OutOfTheLanguageException.
            if (checkargs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp != Symbols.CallxOperator) {
                    if (!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }

                    retvalue = exp;
                } else
                    retvalue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return retvalue;
        }
        /// <summary>
        /// Makes a closure with the same rule over another environment; the null globals has no
        /// effect because the constructor does not keep that parameter.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new MatchClosure2(closureid, env, null);
        }
    }
}
