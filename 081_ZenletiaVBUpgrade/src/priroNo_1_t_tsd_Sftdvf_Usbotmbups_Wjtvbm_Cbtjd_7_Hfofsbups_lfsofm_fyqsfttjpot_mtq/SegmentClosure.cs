/*
 * Implements four pattern-driven rewrite rules in one closure, chosen by closureid. apply runs the
 * chosen rule's matcher over the argument list. Matchers build frames binding Expr, Type, Size or
 * Rest, or return KStream.theEmptyStream on failure. The first matching frame is adjoined to the
 * closure's environment, and the rule body applies looked-up operators such as Call, Id, Param and
 * ResArrow to crossCons-built lists. Deferred matching steps are packed as GenericInternalFunction
 * or GenericPromise objects holding a label and a state array, and call(label, ...) resumes them.
 * Bodies reuse argument compounds cached in static CachedCompounds fields.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot_mtq
{
	using Utils = global::Zenletia.VBUpgrade.Utils.StandardModule;

    /// <summary>
    /// Serializable closure whose environment is held by the ClosureAtom base. The only state of
    /// its own is the rule number, so two instances with the same closureid and environment behave
    /// alike.
    /// </summary>
    [System.Serializable]
    public class SegmentClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the rule that apply runs: 3 for the ObjTarget rule, 2 for the
        /// StringTarget/ArrayTarget rule, 1 for the StringTarget rule with its three-way body, and
        /// 0 for the DateTarget rule with its eleven-way type test.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; every method that needs globals receives it as a
        /// parameter instead.
        /// </summary>
        public SegmentClosure(int cid, Environment env, Globals globals): base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Matches args against the rule picked by closureid and evaluates that rule's body in the
        /// environment extended with the matched frame. The exp argument acts as a mode flag. When
        /// it is the CallX operator symbol, every matching frame is evaluated and the results are
        /// flat-mapped. Otherwise only the first frame is used. On no match the result depends on
        /// exp, as handled after the switch.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // petmp keeps the matcher's stream after the switch, so the failure check below can
            // tell whether the chosen rule matched.
            Flowable result = null, petmp = null;
            switch (this.closureid)
            {
                // Rule 3 binds Expr to the first argument and Type to the arguments between it and
                // a last argument that must be the ObjTarget functor with no arguments of its own.
                case 3:
                    petmp = this.EvaluateLeadingArgument(args, this.env, globals);
                    if (!(petmp == KStream.theEmptyStream))
                    {
                        // In normal mode only the head frame is adjoined, and
                        // BuildCrossProductStream runs once in that environment.
                        if (!(exp == Symbols.CallXOperatorSymbol))
                        {
                            result = this.BuildCrossProductStream(this.env.adjoin((Frame) petmp.getHead()), globals);
                        }
                        else
                        {
                            // In CallX mode each frame in the stream reaches call with label 21,
                            // which adjoins that frame and builds the body for it.
                            result = petmp.flatmap(new GenericInternalFunction(this, 21, new object[] {globals}));
                        }
                    }
                    break;

                // Rule 2 needs at least two arguments: Expr, then a bare StringTarget functor,
                // then exactly one ArrayTarget functor whose arguments bind Size and Rest.
                case 2:
                    petmp = this.EvaluateFirstArgumentFlatmap(args, this.env, globals);
                    if (!(petmp == KStream.theEmptyStream))
                    {
                        if (!(exp == Symbols.CallXOperatorSymbol))
                        {
                            // BuildNestedCrossProduct reads only Expr, so the Size and Rest
                            // bindings of the frame are matched but not consumed by this body.
                            result = this.BuildNestedCrossProduct(this.env.adjoin((Frame) petmp.getHead()), globals);
                        }
                        else
                        {
                            // Label 19 is the CallX counterpart: every frame is adjoined in turn
                            // and BuildNestedCrossProduct runs for each.
                            result = petmp.flatmap(new GenericInternalFunction(this, 19, new object[] {globals}));
                        }
                    }
                    break;

                // Rule 1 has the same shape as rule 3, but the last argument must be a bare
                // StringTarget functor. Its body then inspects the Type segment to choose among
                // three results.
                case 1:
                    petmp = this.EvaluateHeadBinding(args, this.env, globals);
                    if (!(petmp == KStream.theEmptyStream))
                    {
                        if (!(exp == Symbols.CallXOperatorSymbol))
                        {
                            result = this.EvaluateFirstClauseEntry(this.env.adjoin((Frame) petmp.getHead()), globals);
                        }
                        else
                        {
                            // Label 15 evaluates EvaluateFirstClauseEntry once per frame in CallX
                            // mode.
                            result = petmp.flatmap(new GenericInternalFunction(this, 15, new object[] {globals}));
                        }
                    }
                    break;

                // Rule 0 binds Expr and Type like rule 1, with a bare DateTarget functor as the
                // last argument. Its body tests the type named inside the Type segment.
                case 0:
                    petmp = this.EvaluateBodyBinding(args, this.env, globals);
                    if (!(petmp == KStream.theEmptyStream))
                    {
                        if (!(exp == Symbols.CallXOperatorSymbol))
                        {
                            result = this.EvaluateConditionalEnv(this.env.adjoin((Frame) petmp.getHead()), globals);
                        }
                        else
                        {
                            // Label 11 evaluates EvaluateConditionalEnv once per frame in CallX
                            // mode.
                            result = petmp.flatmap(new GenericInternalFunction(this, 11, new object[] {globals}));
                        }
                    }
                    break;
            }
            // Shared failure handling for whichever rule ran, so each case above needs no failure
            // branch of its own.
            if (petmp == KStream.theEmptyStream)
            {
                if (exp == Symbols.CallXOperatorSymbol)
                {
                    // In CallX mode a failed match contributes nothing, so the caller's flatmap
                    // simply gains no results.
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    // A symbol passed as exp is returned unchanged, so the caller gets its own
                    // symbol back when the rule does not apply.
                    result = exp;
                }
                else
                {
                    // Any other exp with no matching rule is rejected by throwing
                    // OutOfTheLanguageException with exp.
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// Produces a closure with the same rule bound to a different environment. The new instance
        /// gets null globals, which the constructor ignores anyway.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SegmentClosure(closureid, env, null);
        }

        /// <summary>
        /// Continuation entry point for the GenericInternalFunction and GenericPromise objects
        /// created in this class. The label names the step to resume. The state array holds the
        /// values captured when that step was deferred, in a fixed order per label. For flatmap
        /// steps, arg is the element being mapped. Casts here must match exactly the arrays built
        /// at the creating sites, or an InvalidCastException results.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                // Flatmap step from apply rule 3: arg is one matching frame. Its head is adjoined
                // to the closure environment and stored in the static
                // InternalFunction.addjoinresult before the body is built with it.
                case 21:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = BuildCrossProductStream(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                // Resumes rule 3's segment scan one element past the position that last produced a
                // result. It restarts from the saved frame that lacks Type, so a fresh Type
                // segment is bound.
                case 20:
                    result = this.InterleaveSegmentArguments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                // Flatmap step from apply rule 2: adjoins the frame head and evaluates that rule's
                // body.
                case 19:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = this.BuildNestedCrossProduct(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                // Flatmap step after the StringTarget check of rule 2: arg is the frame so far,
                // and state[0] is the rest of the argument list after the second argument.
                case 18:
                    result = this.EvaluateSingleArgumentTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Flatmap step after Size was bound inside the ArrayTarget functor. It checks that
                // the next element is a bare ByteTarget functor.
                case 17:
                    result = this.FlatmapArgumentsAfterSecond((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Final rule 2 step: binds Rest to all ArrayTarget arguments after the ByteTarget
                // one.
                case 16:
                    result = this.BindSegmentArguments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Flatmap step from apply rule 1.
                case 15:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = this.EvaluateFirstClauseEntry(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                // Resumes rule 1's segment scan past the last tried position, the same way label
                // 20 does for rule 3.
                case 14:
                    result = this.InterleaveHeadSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                // Rule 1's body second branch, after Size was bound from the DimensionsTarget
                // functor. It checks the following ByteTarget functor.
                case 13:
                    result = this.FlatmapAlternateArguments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Final step of rule 1's second branch: binds Rest to the remaining ArrayTarget
                // arguments.
                case 12:
                    result = this.BindSegmentAlternate((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Flatmap step from apply rule 0.
                case 11:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = this.EvaluateConditionalEnv(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                // Resumes rule 0's segment scan past the last tried position.
                case 10:
                    result = this.InterleaveBodySegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                // Labels 9 down to 1 form a chain of alternatives for EvaluateConditionTest. Each
                // label tries one type functor and interleaves the result with a promise for the
                // next lower label. The state array is passed through unchanged as expression,
                // frame, environment and globals. The order is Integer (9), Smallint, Single,
                // Long, Double, Currency, Decimal, Short, Boolean (1).
                case 9:
                    result = this.DispatchLetEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 8, new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 8:
                    result = this.DispatchLambdaEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 7, new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 7:
                    result = this.DispatchQuoteEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 6, new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 6:
                    result = this.DispatchMacroEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 5, new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 5:
                    result = this.DispatchTemplateEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 4, new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 4:
                    result = this.DispatchPatternEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 3, new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 3:
                    result = this.DispatchOperatorEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 2, new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 2:
                    result = this.DispatchAssertionEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 1, new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                case 1:
                    result = this.DispatchPredicateEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 0, new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                    break;
                // Label 0 ends the chain with the DoubleValue check and creates no further
                // promise.
                case 0:
                    result = this.DispatchSequenceEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Matcher for rule 3. An empty argument list fails at once; otherwise the first argument
        /// is bound to Expr before the segment scan over the rest.
        /// </summary>
        public Flowable EvaluateLeadingArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(Symbols.ExprSymbol, (Flowable) exp.car));
                exp = (Compound) exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // The rest of the list is passed twice: once as the scan position, and once as the
            // fixed start of the Type segment.
            return this.InterleaveSegmentArguments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries every split of the list into a Type segment followed by a tail that
        /// EvaluateSingleArgument accepts. Example with remaining args (a b (ObjTarget)): positions
        /// (a b (ObjTarget)) and (b (ObjTarget)) fail because more than one element remains. At
        /// ((ObjTarget)) the check succeeds, giving a frame with Type spanning a and b. The promise
        /// then resumes at the empty list, which yields nothing, so one frame results.
        /// </summary>
        public Flowable InterleaveSegmentArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Frame before the Type binding, captured so a resumed scan via label 20 can bind its
            // own segment.
            Frame aux_cframe = cframe;
            Flowable p = null;
            // The segment starts at iseg and initially ends there too, so before any advance Type
            // covers no elements.
            SegmentAtom bs = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.TypeSymbol, (Flowable) bs));
            // Each pass tries the current position; the first success returns immediately and
            // defers later positions to a promise.
            while (exp != Compound.nil)
            {
                if (!((p = this.EvaluateSingleArgument(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    // The captured exp is the position that matched; label 20 continues from its
                    // cdr.
                    return p.interleave(new GenericPromise(this, 20, new object[] {exp, iseg, aux_cframe, env, globals}));
                }
                exp = (Compound) exp.cdr;
                // The SegmentAtom already bound in cframe is updated in place, so the binding sees
                // the new end without re-binding.
                bs.setEnd(exp);
            }
            // Last try at the empty list. EvaluateSingleArgument always rejects an empty list, so
            // this returns the empty stream.
            return this.EvaluateSingleArgument(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts only a list of exactly one element. It fails on the empty list and on any list
        /// whose cdr is not nil, then checks that element's functor.
        /// </summary>
        public Flowable EvaluateSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return this.EvaluateFunctorHead(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// WfeHelper.wfeFunctorCheckExpression returns null unless the expression passes its check
        /// against ObjTargetSymbol. A non-null result is treated as a Compound whose cdr holds the
        /// functor's own arguments.
        /// </summary>
        public Flowable EvaluateFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ObjTargetSymbol)) != null)
            {
                return this.ReturnFrameIfEmpty(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The ObjTarget functor must carry no arguments. The frame itself is returned as a
        /// one-frame result, and the empty stream is returned otherwise.
        /// </summary>
        public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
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

        /// <summary>
        /// Body of rule 3. In lookup terms it evaluates Call(Id(ObjTargetText),
        /// Param(ResArrow(Expr))), where each inner application's result is cons-ed with crossCons
        /// into the argument list of the next.
        /// </summary>
        public Flowable BuildCrossProductStream(Environment env, Globals globals)
        {
            Compound args;
            // The one-element argument list is built on first use and stored in the static
            // CachedCompounds.ObjTargetArgs. Every later call, on any instance, reuses that same
            // Compound.
            if (CachedCompounds.ObjTargetArgs != null)
            {
                args = CachedCompounds.ObjTargetArgs;
            }
            else
            {
                args = new Compound((Sexp) CachedCompounds.ObjTargetText, (Compound) Compound.nil);
                CachedCompounds.ObjTargetArgs = args;
            }
            // Innermost first: Expr is wrapped as a one-element list for ResArrow, and that result
            // goes to Param. Id's result is then consed before the Param list, and the two-element
            // list is applied to Call.
            return (env.lookupVariable(Symbols.CallSymbol)).apply((env.lookupVariable(Symbols.IdSymbol)).apply(args, (Flowable) null, globals).crossCons((env.lookupVariable(Symbols.ParamSymbol)).apply((env.lookupVariable(Symbols.ResArrowSymbol)).apply((env.lookupVariable(Symbols.ExprSymbol)).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
        }

        /// <summary>
        /// Matcher for rule 2. Expr is bound to the first argument, and the second must be a bare
        /// StringTarget functor. The remainder then goes through the label 18 flatmap, so each
        /// frame from the StringTarget check continues matching independently.
        /// </summary>
        public Flowable EvaluateFirstArgumentFlatmap(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(Symbols.ExprSymbol, (Flowable) exp.car));
                exp = (Compound) exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // A single-argument list cannot match rule 2, because the StringTarget functor is
            // required.
            if (!(exp == Compound.nil))
            {
                return this.EvaluateFunctorRestPair(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The rest after the second argument must be exactly one element, and that element must be
        /// an ArrayTarget functor.
        /// </summary>
        public Flowable EvaluateSingleArgumentTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return this.EvaluateFunctorRest(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// On a successful ArrayTarget check, its own arguments are matched as a sequence starting
        /// with a DimensionsTarget functor.
        /// </summary>
        public Flowable EvaluateFunctorRest(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArrayTargetSymbol)) != null)
            {
                return this.FlatmapArgumentsAfterFirst(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// An ArrayTarget with no arguments fails; otherwise the first argument binds Size, and
        /// label 17 continues with the rest.
        /// </summary>
        public Flowable FlatmapArgumentsAfterFirst(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return this.EvaluateFunctorArgumentOne(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The second ArrayTarget argument must be a bare ByteTarget functor, and label 16 binds
        /// what follows it.
        /// </summary>
        public Flowable FlatmapArgumentsAfterSecond(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return this.EvaluateFunctorSegment(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Delegates with the list as both position and segment start, matching the signature of
        /// the other Bind methods.
        /// </summary>
        public Flowable BindSegmentArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindSegmentFrame(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Rest takes a segment from exp to the end of the list, so it may be empty when nothing
        /// follows the ByteTarget functor.
        /// </summary>
        public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.RestSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Checks for a ByteTarget functor and, through ReturnFrameIfEmptyRest, requires that it
        /// has no arguments.
        /// </summary>
        public Flowable EvaluateFunctorSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ByteTargetSymbol)) != null)
            {
                return this.ReturnFrameIfEmptyRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Returns the frame unchanged when the ByteTarget functor is bare; extra arguments make
        /// the match fail.
        /// </summary>
        public Flowable ReturnFrameIfEmptyRest(Compound exp, Frame cframe, Environment env, Globals globals)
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

        /// <summary>
        /// Checks for a DimensionsTarget functor; any argument list is accepted, including an empty
        /// one.
        /// </summary>
        public Flowable EvaluateFunctorArgumentOne(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DimensionsTargetSymbol)) != null)
            {
                return this.EvaluateFunctorArgumentRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes the DimensionsTarget arguments on as both position and segment start.
        /// </summary>
        public Flowable EvaluateFunctorArgumentRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindSegmentFrameRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Size spans every DimensionsTarget argument through to the end of that list.
        /// </summary>
        public Flowable BindSegmentFrameRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.SizeSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Second-argument check for rule 2: the element must be a StringTarget functor.
        /// </summary>
        public Flowable EvaluateFunctorRestPair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.StringTargetSymbol)) != null)
            {
                return this.ReturnFrameIfEmptyPair(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The StringTarget functor must be bare for rule 2 to continue.
        /// </summary>
        public Flowable ReturnFrameIfEmptyPair(Compound exp, Frame cframe, Environment env, Globals globals)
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

        /// <summary>
        /// Body of rule 2. It evaluates Call(Id(CutUnsecureNamespace(FALSE, ByteArrayTargetText)),
        /// Param(ResArrow(Expr))). The first argument list has two elements and is cached in
        /// CachedCompounds.ByteArrayTargetArgs.
        /// </summary>
        public Flowable BuildNestedCrossProduct(Environment env, Globals globals)
        {
            Compound args;
            if (CachedCompounds.ByteArrayTargetArgs != null)
            {
                args = CachedCompounds.ByteArrayTargetArgs;
            }
            else
            {
                // Globals.FALSE is placed first, and the cached text second.
                args = new Compound((Sexp) Globals.FALSE, new Compound((Sexp) CachedCompounds.ByteArrayTargetText, (Compound) Compound.nil));
                CachedCompounds.ByteArrayTargetArgs = args;
            }
            // Unlike BuildCrossProductStream, Id receives the CutUnsecureNamespace result wrapped
            // as a one-element list instead of the cached compound directly.
            return (env.lookupVariable(Symbols.CallSymbol)).apply((env.lookupVariable(Symbols.IdSymbol)).apply((env.lookupVariable(Symbols.CutUnsecureNamespaceSymbol)).apply(args, (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((env.lookupVariable(Symbols.ParamSymbol)).apply((env.lookupVariable(Symbols.ResArrowSymbol)).apply((env.lookupVariable(Symbols.ExprSymbol)).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
        }

        /// <summary>
        /// Matcher for rule 1. It fails on an empty argument list; otherwise it binds Expr and
        /// scans the rest for a Type segment.
        /// </summary>
        public Flowable EvaluateHeadBinding(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(Symbols.ExprSymbol, (Flowable) exp.car));
                exp = (Compound) exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.InterleaveHeadSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same split search as InterleaveSegmentArguments, but the accepted tail is a bare
        /// StringTarget functor, and resumption uses label 14.
        /// </summary>
        public Flowable InterleaveHeadSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame aux_cframe = cframe;
            Flowable p = null;
            SegmentAtom bs = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.TypeSymbol, (Flowable) bs));
            while (exp != Compound.nil)
            {
                if (!((p = this.EvaluateSingleSegment(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    // The promise captures the position that matched; label 14 resumes from its
                    // cdr with a fresh Type segment.
                    return p.interleave(new GenericPromise(this, 14, new object[] {exp, iseg, aux_cframe, env, globals}));
                }
                exp = (Compound) exp.cdr;
                bs.setEnd(exp);
            }
            return this.EvaluateSingleSegment(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires a single remaining element, so a match occurs only when the StringTarget
        /// functor is the last argument.
        /// </summary>
        public Flowable EvaluateSingleSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return this.EvaluateFunctorSegmentHead(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Tests the last argument for the StringTarget functor.
        /// </summary>
        public Flowable EvaluateFunctorSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.StringTargetSymbol)) != null)
            {
                return this.ReturnFrameIfEmptyTail(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The StringTarget functor must be bare.
        /// </summary>
        public Flowable ReturnFrameIfEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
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

        /// <summary>
        /// Forwarding entry used by both apply and label 15.
        /// </summary>
        public Flowable EvaluateFirstClauseEntry(Environment env, Globals globals)
        {
            return (this.EvaluateConditionalClause(env, globals));
        }

        /// <summary>
        /// Body of rule 1: chooses among three results by inspecting the Type segment. It takes the
        /// first branch whose matcher yields a frame, checking FixStringTarget first, then
        /// ArrayTarget, and otherwise falling back. Each successful matcher's frame is adjoined, so
        /// Size and Rest become visible to the branch body.
        /// </summary>
        public Flowable EvaluateConditionalClause(Environment env, Globals globals)
        {
            // The head of the Type binding is used as the expression, and the two segment tests
            // below require it to be a SegmentAtom.
            Sexp expr = (env.lookupVariable(Symbols.TypeSymbol)).getHead();
            Flowable flo = null;
            Frame cframe = PairFrame.nil;
            // Each branch test starts from an empty frame, since Expr and Type are already in env.
            if (!((flo = this.EvaluateSegmentAtom(expr, cframe, env, globals)) == KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) flo.getHead());
                // A FixStringTarget segment yields ResArrow applied to the one-element list of
                // Expr.
                return (env.lookupVariable(Symbols.ResArrowSymbol)).apply((env.lookupVariable(Symbols.ExprSymbol)).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
            }
            else if (!((flo = this.EvaluateSegmentExpression(expr, cframe, env, globals)) == KStream.theEmptyStream))
            {
                // An ArrayTarget segment with DimensionsTarget and ByteTarget leads here.
                env = env.adjoin((Frame) flo.getHead());
                // StringRef is applied to an empty argument list. Its result and Expr form the
                // two-element list passed to ForceType.
                return (env.lookupVariable(Symbols.ForceTypeSymbol)).apply((env.lookupVariable(Symbols.StringRefSymbol)).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons((env.lookupVariable(Symbols.ExprSymbol)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
            }
            else
            {
                // Fallback: an empty frame is adjoined so the environment has the same shape as in
                // the matched branches.
                flo = PairFrame.nil;
                env = env.adjoin((Frame) flo.getHead());
                Compound args;
                if (CachedCompounds.StringTargetArgs != null)
                {
                    args = CachedCompounds.StringTargetArgs;
                }
                else
                {
                    args = new Compound((Sexp) CachedCompounds.StringTargetText, (Compound) Compound.nil);
                    CachedCompounds.StringTargetArgs = args;
                }
                // Same construction as BuildCrossProductStream, with StringTargetText cached in
                // CachedCompounds.StringTargetArgs in place of the ObjTarget text.
                return (env.lookupVariable(Symbols.CallSymbol)).apply((env.lookupVariable(Symbols.IdSymbol)).apply(args, (Flowable) null, globals).crossCons((env.lookupVariable(Symbols.ParamSymbol)).apply((env.lookupVariable(Symbols.ResArrowSymbol)).apply((env.lookupVariable(Symbols.ExprSymbol)).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
            }
        }

        /// <summary>
        /// Second branch test: the expression must be a SegmentAtom, and its contents are matched
        /// as a list.
        /// </summary>
        public Flowable EvaluateSegmentExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.EvaluateSegmentHead(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The segment must hold exactly one element.
        /// </summary>
        public Flowable EvaluateSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return this.EvaluateFunctorExpression(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// That element must be an ArrayTarget functor; its arguments are then matched in sequence.
        /// </summary>
        public Flowable EvaluateFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArrayTargetSymbol)) != null)
            {
                return this.FlatmapFunctorArguments(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first ArrayTarget argument must be a DimensionsTarget functor. Label 13 handles the
        /// arguments after it for each resulting frame.
        /// </summary>
        public Flowable FlatmapFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return this.EvaluateAlternateSegment(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The next argument must be a bare ByteTarget functor; label 12 binds what remains.
        /// </summary>
        public Flowable FlatmapAlternateArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return this.EvaluateAlternateFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes the remaining arguments on as both position and segment start.
        /// </summary>
        public Flowable BindSegmentAlternate(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindSegmentAlternateFrame(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Rest spans from the argument after the ByteTarget functor to the end of the ArrayTarget
        /// list.
        /// </summary>
        public Flowable BindSegmentAlternateFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.RestSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// ByteTarget check for the second branch of rule 1's body.
        /// </summary>
        public Flowable EvaluateAlternateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ByteTargetSymbol)) != null)
            {
                return this.ReturnAlternateFrame(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Extra arguments on the ByteTarget functor make the branch fail.
        /// </summary>
        public Flowable ReturnAlternateFrame(Compound exp, Frame cframe, Environment env, Globals globals)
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

        /// <summary>
        /// DimensionsTarget check: the functor's arguments, however many, become the Size segment.
        /// </summary>
        public Flowable EvaluateAlternateSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DimensionsTargetSymbol)) != null)
            {
                return this.EvaluateAlternateTail(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes the DimensionsTarget arguments on unchanged.
        /// </summary>
        public Flowable EvaluateAlternateTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindAlternateSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Size covers all DimensionsTarget arguments.
        /// </summary>
        public Flowable BindAlternateSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.SizeSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// First branch test of rule 1's body: the segment must be a SegmentAtom holding one
        /// FixStringTarget functor.
        /// </summary>
        public Flowable EvaluateSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.EvaluateSegmentList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one element is required; empty or longer segments fail.
        /// </summary>
        public Flowable EvaluateSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return this.EvaluateListHead(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The element must be a FixStringTarget functor, whose arguments are bound as Size.
        /// </summary>
        public Flowable EvaluateListHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FixStringTargetSymbol)) != null)
            {
                return this.EvaluateListTail(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes the FixStringTarget arguments on unchanged.
        /// </summary>
        public Flowable EvaluateListTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindListSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Size spans all FixStringTarget arguments through to the end of the list.
        /// </summary>
        public Flowable BindListSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(Symbols.SizeSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Matcher for rule 0. It fails on an empty argument list; otherwise it binds Expr and
        /// scans the rest for a Type segment ending before a DateTarget functor.
        /// </summary>
        public Flowable EvaluateBodyBinding(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(Symbols.ExprSymbol, (Flowable) exp.car));
                exp = (Compound) exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.InterleaveBodySegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Split search for rule 0, resumed through label 10. Example with remaining args (t
        /// (DateTarget)): position (t (DateTarget)) has two elements and fails. The scan advances,
        /// Type covers t, and ((DateTarget)) matches.
        /// </summary>
        public Flowable InterleaveBodySegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame aux_cframe = cframe;
            Flowable p = null;
            SegmentAtom bs = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.TypeSymbol, (Flowable) bs));
            while (exp != Compound.nil)
            {
                if (!((p = this.EvaluateBodyTail(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    return p.interleave(new GenericPromise(this, 10, new object[] {exp, iseg, aux_cframe, env, globals}));
                }
                exp = (Compound) exp.cdr;
                bs.setEnd(exp);
            }
            return this.EvaluateBodyTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// Only a one-element tail is checked against the DateTarget functor.
        /// </summary>
        public Flowable EvaluateBodyTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return this.EvaluateBodyHead(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks the last argument for the DateTarget functor.
        /// </summary>
        public Flowable EvaluateBodyHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DateTargetSymbol)) != null)
            {
                return this.ReturnBodyFrame(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The DateTarget functor must be bare.
        /// </summary>
        public Flowable ReturnBodyFrame(Compound exp, Frame cframe, Environment env, Globals globals)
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

        /// <summary>
        /// Forwarding entry used by both apply and label 11.
        /// </summary>
        public Flowable EvaluateConditionalEnv(Environment env, Globals globals)
        {
            return this.EvaluateConditionalBranch(env, globals);
        }

        /// <summary>
        /// Body of rule 0. If the Type segment names one of the eleven type functors, Expr is
        /// either converted through DateValue or routed through Call, depending on the
        /// IntegerPredicate result. If none matches, a fallback Call is built.
        /// </summary>
        public Flowable EvaluateConditionalBranch(Environment env, Globals globals)
        {
            // The head of the Type binding is the candidate segment tested by
            // EvaluateConditionTest.
            Sexp expr = (env.lookupVariable(Symbols.TypeSymbol)).getHead();
            Flowable flo = null;
            Frame cframe = PairFrame.nil;
            // Only the head of the interleaved alternatives is taken, so the first alternative the
            // stream yields decides the branch.
            if (!((flo = this.EvaluateConditionTest(expr, cframe, env, globals)) == KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) flo.getHead());
                // IntegerPredicate is applied to the list (Expr), and any head other than
                // Globals.FALSE counts as true. Expr is then read as an int and converted with
                // Utils.IntToVBDate. The result is wrapped as a string and passed as the single
                // argument to DateValue.
                if ((env.lookupVariable(Symbols.IntegerPredicateSymbol)).apply((env.lookupVariable(Symbols.ExprSymbol)).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() != Globals.FALSE)
                    return (env.lookupVariable(Symbols.DateValueSymbol)).apply((ImportUtils.wrapString(Utils.IntToVBDate(ImportUtils.unWrapAsInt(env.lookupVariable(Symbols.ExprSymbol))))).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
                else
                {
                    // When IntegerPredicate yields FALSE, the result goes through Call. Its first
                    // argument list is (FALSE DateTargetText), cached in
                    // CachedCompounds.DateTargetArgs.
                    Compound args;
                    if (CachedCompounds.DateTargetArgs != null)
                    {
                        args = CachedCompounds.DateTargetArgs;
                    }
                    else
                    {
                        args = new Compound((Sexp) Globals.FALSE, new Compound((Sexp) CachedCompounds.DateTargetText, (Compound) Compound.nil));
                        CachedCompounds.DateTargetArgs = args;
                    }
                    // Same nesting as BuildNestedCrossProduct, with the DateTarget arguments in
                    // place of the ByteArrayTarget ones.
                    return (env.lookupVariable(Symbols.CallSymbol)).apply((env.lookupVariable(Symbols.IdSymbol)).apply((env.lookupVariable(Symbols.CutUnsecureNamespaceSymbol)).apply(args, (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((env.lookupVariable(Symbols.ParamSymbol)).apply((env.lookupVariable(Symbols.ResArrowSymbol)).apply((env.lookupVariable(Symbols.ExprSymbol)).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
                }
            }
            else
            {
                // Fallback when no type functor matched: an empty frame is adjoined before
                // building the result.
                flo = PairFrame.nil;
                env = env.adjoin((Frame) flo.getHead());
                Compound args;
                if (CachedCompounds.DateFallbackArgs != null)
                {
                    args = CachedCompounds.DateFallbackArgs;
                }
                else
                {
                    args = new Compound((Sexp) CachedCompounds.DateFallbackText, (Compound) Compound.nil);
                    CachedCompounds.DateFallbackArgs = args;
                }
                // Builds Call(Id(DateFallbackText), Param(ResArrow(Expr))), with the one-element
                // list cached in CachedCompounds.DateFallbackArgs.
                return (env.lookupVariable(Symbols.CallSymbol)).apply((env.lookupVariable(Symbols.IdSymbol)).apply(args, (Flowable) null, globals).crossCons((env.lookupVariable(Symbols.ParamSymbol)).apply((env.lookupVariable(Symbols.ResArrowSymbol)).apply((env.lookupVariable(Symbols.ExprSymbol)).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
            }
        }

        /// <summary>
        /// Tries the eleven single-type tests as one interleaved stream. Each successful test
        /// yields the unchanged empty frame, so a match carries no new bindings and only signals
        /// success.
        /// </summary>
        public Flowable EvaluateConditionTest(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame aux_cframe = cframe;
            Flowable p = null;
            // The ByteTarget test runs first and eagerly; the rest are deferred.
            p = this.EvaluateLabelSegment(exp, cframe, env, globals);
            // Promise label 9 starts the chain through call that tries Integer, then the lower
            // labels in turn.
            return p.interleave(new GenericPromise(this, 9, new object[] {exp, aux_cframe, env, globals}));
        }

        /// <summary>
        /// Last alternative in the chain, reached by label 0: a DoubleValue functor.
        /// </summary>
        public Flowable DispatchSequenceEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.EvaluateSegmentSymbol(exp, cframe, env, globals);
        }

        /// <summary>
        /// Boolean alternative, reached by label 1.
        /// </summary>
        public Flowable DispatchPredicateEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.EvaluateSegmentValue(exp, cframe, env, globals);
        }

        /// <summary>
        /// Short alternative, reached by label 2.
        /// </summary>
        public Flowable DispatchAssertionEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.EvaluateSegmentSlot(exp, cframe, env, globals);
        }

        /// <summary>
        /// Decimal alternative, reached by label 3.
        /// </summary>
        public Flowable DispatchOperatorEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.EvaluateAtomSegment(exp, cframe, env, globals);
        }

        /// <summary>
        /// Currency alternative, reached by label 4.
        /// </summary>
        public Flowable DispatchPatternEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.EvaluateMarkedSegment(exp, cframe, env, globals);
        }

        /// <summary>
        /// Double alternative, reached by label 5.
        /// </summary>
        public Flowable DispatchTemplateEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.EvaluateTaggedSegment(exp, cframe, env, globals);
        }

        /// <summary>
        /// Long alternative, reached by label 6.
        /// </summary>
        public Flowable DispatchMacroEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.EvaluateCaseSegment(exp, cframe, env, globals);
        }

        /// <summary>
        /// Single alternative, reached by label 7.
        /// </summary>
        public Flowable DispatchQuoteEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.EvaluateGuardSegment(exp, cframe, env, globals);
        }

        /// <summary>
        /// Smallint alternative, reached by label 8.
        /// </summary>
        public Flowable DispatchLambdaEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.EvaluateDeferSegment(exp, cframe, env, globals);
        }

        /// <summary>
        /// Integer alternative, reached by label 9.
        /// </summary>
        public Flowable DispatchLetEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.EvaluateRecordSegment(exp, cframe, env, globals);
        }

        /// <summary>
        /// DoubleValue test: the expression must be a SegmentAtom.
        /// </summary>
        public Flowable EvaluateSegmentSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.EvaluateSegmentOperands(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The segment must contain exactly one element.
        /// </summary>
        public Flowable EvaluateSegmentOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return this.EvaluateOperandFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// That element must be a DoubleValue functor.
        /// </summary>
        public Flowable EvaluateOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DoubleValueTargetSymbol)) != null)
            {
                return this.EvaluateOperandRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// A bare DoubleValue functor passes, and the frame is returned unchanged.
        /// </summary>
        public Flowable EvaluateOperandRest(Compound exp, Frame cframe, Environment env, Globals globals)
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

        /// <summary>
        /// Boolean test: the expression must be a SegmentAtom.
        /// </summary>
        public Flowable EvaluateSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.EvaluateSegmentPair(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The segment must contain exactly one element.
        /// </summary>
        public Flowable EvaluateSegmentPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return this.EvaluatePairFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// That element must be a Boolean functor.
        /// </summary>
        public Flowable EvaluatePairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.BooleanTargetSymbol)) != null)
            {
                return this.EvaluatePairRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes only when the Boolean functor is bare.
        /// </summary>
        public Flowable EvaluatePairRest(Compound exp, Frame cframe, Environment env, Globals globals)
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

        /// <summary>
        /// Short test: the expression must be a SegmentAtom.
        /// </summary>
        public Flowable EvaluateSegmentSlot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.EvaluateSegmentSlotPair(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The segment must contain exactly one element.
        /// </summary>
        public Flowable EvaluateSegmentSlotPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return this.EvaluateSlotFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// That element must be a Short functor.
        /// </summary>
        public Flowable EvaluateSlotFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ShortTargetSymbol)) != null)
            {
                return this.EvaluateSlotRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes only when the Short functor is bare.
        /// </summary>
        public Flowable EvaluateSlotRest(Compound exp, Frame cframe, Environment env, Globals globals)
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

        /// <summary>
        /// Decimal test: the expression must be a SegmentAtom.
        /// </summary>
        public Flowable EvaluateAtomSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.EvaluateAtomSegmentPair(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The segment must contain exactly one element.
        /// </summary>
        public Flowable EvaluateAtomSegmentPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return this.EvaluateAtomFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// That element must be a Decimal functor.
        /// </summary>
        public Flowable EvaluateAtomFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DecimalTargetSymbol)) != null)
            {
                return this.EvaluateAtomRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes only when the Decimal functor is bare.
        /// </summary>
        public Flowable EvaluateAtomRest(Compound exp, Frame cframe, Environment env, Globals globals)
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

        /// <summary>
        /// Currency test: the expression must be a SegmentAtom.
        /// </summary>
        public Flowable EvaluateMarkedSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.EvaluateMarkedPair(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The segment must contain exactly one element.
        /// </summary>
        public Flowable EvaluateMarkedPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return this.EvaluateMarkedFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// That element must be a Currency functor.
        /// </summary>
        public Flowable EvaluateMarkedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CurrencyTargetSymbol)) != null)
            {
                return this.EvaluateMarkedRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes only when the Currency functor is bare.
        /// </summary>
        public Flowable EvaluateMarkedRest(Compound exp, Frame cframe, Environment env, Globals globals)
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

        /// <summary>
        /// Double test: the expression must be a SegmentAtom.
        /// </summary>
        public Flowable EvaluateTaggedSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.EvaluateTaggedPair(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The segment must contain exactly one element.
        /// </summary>
        public Flowable EvaluateTaggedPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return this.EvaluateTaggedFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// That element must be a Double functor.
        /// </summary>
        public Flowable EvaluateTaggedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DoubleTargetSymbol)) != null)
            {
                return this.EvaluateTaggedRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes only when the Double functor is bare.
        /// </summary>
        public Flowable EvaluateTaggedRest(Compound exp, Frame cframe, Environment env, Globals globals)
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

        /// <summary>
        /// Long test: the expression must be a SegmentAtom.
        /// </summary>
        public Flowable EvaluateCaseSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.EvaluateCasePair(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The segment must contain exactly one element.
        /// </summary>
        public Flowable EvaluateCasePair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return this.EvaluateCaseFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// That element must be a Long functor.
        /// </summary>
        public Flowable EvaluateCaseFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.LongTargetSymbol)) != null)
            {
                return this.EvaluateCaseRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes only when the Long functor is bare.
        /// </summary>
        public Flowable EvaluateCaseRest(Compound exp, Frame cframe, Environment env, Globals globals)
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

        /// <summary>
        /// Single test: the expression must be a SegmentAtom.
        /// </summary>
        public Flowable EvaluateGuardSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.EvaluateGuardPair(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The segment must contain exactly one element.
        /// </summary>
        public Flowable EvaluateGuardPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return this.EvaluateGuardFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// That element must be a Single functor.
        /// </summary>
        public Flowable EvaluateGuardFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.SingleTargetSymbol)) != null)
            {
                return this.EvaluateGuardRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes only when the Single functor is bare.
        /// </summary>
        public Flowable EvaluateGuardRest(Compound exp, Frame cframe, Environment env, Globals globals)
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

        /// <summary>
        /// Smallint test: the expression must be a SegmentAtom.
        /// </summary>
        public Flowable EvaluateDeferSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.EvaluateDeferPair(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The segment must contain exactly one element.
        /// </summary>
        public Flowable EvaluateDeferPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return this.EvaluateDeferFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// That element must be a Smallint functor.
        /// </summary>
        public Flowable EvaluateDeferFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.SmallintTargetSymbol)) != null)
            {
                return this.EvaluateDeferRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes only when the Smallint functor is bare.
        /// </summary>
        public Flowable EvaluateDeferRest(Compound exp, Frame cframe, Environment env, Globals globals)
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

        /// <summary>
        /// Integer test: the expression must be a SegmentAtom.
        /// </summary>
        public Flowable EvaluateRecordSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.EvaluateRecordPair(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The segment must contain exactly one element.
        /// </summary>
        public Flowable EvaluateRecordPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return this.EvaluateRecordFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// That element must be an Integer functor.
        /// </summary>
        public Flowable EvaluateRecordFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IntegerTargetSymbol)) != null)
            {
                return this.EvaluateRecordRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes only when the Integer functor is bare.
        /// </summary>
        public Flowable EvaluateRecordRest(Compound exp, Frame cframe, Environment env, Globals globals)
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

        /// <summary>
        /// ByteTarget test, the first alternative EvaluateConditionTest tries: the expression must
        /// be a SegmentAtom.
        /// </summary>
        public Flowable EvaluateLabelSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.EvaluateLabelPair(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The segment must contain exactly one element.
        /// </summary>
        public Flowable EvaluateLabelPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return this.EvaluateLabelFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// That element must be a ByteTarget functor.
        /// </summary>
        public Flowable EvaluateLabelFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ByteTargetSymbol)) != null)
            {
                return this.EvaluateLabelRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes only when the ByteTarget functor is bare.
        /// </summary>
        public Flowable EvaluateLabelRest(Compound exp, Frame cframe, Environment env, Globals globals)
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
    }
}
