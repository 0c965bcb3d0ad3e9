/*
 * Matches a procedure call's value list against its parameter declarations with a closure that
 * picks one of four pattern-and-body pairs by closureid. apply runs the chosen pattern on the
 * argument list. Each pattern walks the list with small step methods that add bindings to a frame
 * through addBinding and return that frame, a stream of frames, or KStream.theEmptyStream for no
 * match. Steps that may yield several frames pass the rest of the work to flatmap or interleave
 * through GenericInternalFunction or GenericPromise objects, whose integer label and state array
 * call dispatches back to the next step. A matched frame is adjoined onto the closure's env. Three
 * of the bodies then call RelocateArgs on what is left and cons a ParamContextRes pair onto its
 * result; the fourth returns the values unchanged.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
    using System;

    [ Serializable () ]
    public class LazyClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Pattern for closureid 3. The first argument is bound as Values with no check on its
        /// shape. The second argument must be a segment whose first element is an ArgParamArray
        /// form, and label 25 leaves the last two arguments to BindTwoArguments. For args (v, seg,
        /// i, a) the final frame holds Values, S1, S2, IsIntrinsic and IsActivex. A list that ends
        /// before the second argument yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matching starts from the shared empty PairFrame. Each addBinding below returns the
            // frame that the next step must use, so the reassignment to cframe matters.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // The first argument is bound exactly as given; whatever it is, closure 3's body
                // later returns it.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Values, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // A one-argument list fails here, so closure 3 never matches fewer than two arguments.
            if (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // The second argument is matched first and may produce several frames; each of
                // them continues separately through the flatmap below.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable theh = this.EvaluateSegmentItem(exp.car, cframe, env, globals);
                LazyClosure thec = this;
                int ccid = 25;
                // netargs must follow the order that case 25 in call casts back: remaining
                // argument list, env, globals. The frame itself arrives as call's arg.
                object[] netargs = new object[] {exp.cdr, env, globals};
                return theh.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thec, ccid, netargs));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation for label 25 and closure 3's last step. The remaining list must hold
        /// exactly two items, bound in order as IsIntrinsic and IsActivex. Any other length,
        /// including none or three, yields theEmptyStream, and so does the whole match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsIntrinsic, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsActivex, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                // A Frame is returned directly as the Flowable result and stands for a single
                // match. This is why callers later cast getHead back to Frame.
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires the second argument to be a SegmentAtom and matches its segmentValue list with
        /// EvaluateItemList. Any other Sexp fails without a closer look.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object) exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return this.EvaluateItemList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Splits the declaration segment into its first element, which must be an ArgParamArray
        /// form, and the rest, which label 24 binds as S2. An empty segment fails, so closure 3
        /// needs at least one declaration.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateItemList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable theh = this.EvaluateSexpItem(exp.car, cframe, env, globals);
                LazyClosure thec = this;
                int ccid = 24;
                object[] netargs = new object[] {exp.cdr, env, globals};
                // Each frame from the first element continues through label 24 with the segment
                // items after it. Case 24 in call reads the remaining list, env and globals from
                // this array.
                return theh.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thec, ccid, netargs));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 24 entry: binds everything after the ArgParamArray form as S2. exp is passed twice
        /// because the segment binders share a signature with a separate segment start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindSegmentTail(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds S2 to a SegmentAtom built from the list and Compound.nil, so the segment runs
            // to the end of the list. It cannot fail, and an empty list gives an empty segment.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// The element must pass WfeHelper.wfeFunctorCheckExpression with ArgParamArraySymbol, and
        /// a null result rejects it. On success the helper's result is read as a Compound, and
        /// everything after its head is bound as S1 through EvaluateBodyTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexpItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // exp is replaced by the helper's result, so the cdr taken below comes from what the
            // helper returned rather than from the original element.
            if (!(((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArgParamArraySymbol))) == null))
            {
                return this.EvaluateBodyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Forwards the items after the ArgParamArray head to BindBodySegment, with the list as
        /// both the segment start and the current position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBodyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindBodySegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBodySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds S1 to the segment from exp to Compound.nil. This step always succeeds, even
            // with nothing after the head.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// Body of closure 3. The result is whatever Values was bound to, so the first argument
        /// comes back unchanged once the declarations match. It reads env, which by now has the
        /// match frame adjoined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupMatchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.Values);
        }

        /// <summary>
        /// Pattern for closureid 2. The first argument must be a segment whose first element is a
        /// DefaultValue form with nothing after its head; that element is bound as Value and the
        /// rest as RestValues. Label 22 then matches the second segment, which must start with an
        /// Arg form. The last two arguments become IsIntrinsic and IsActivex.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The pattern starts from the empty PairFrame, so the bindings it adds are the only
            // ones in the match frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // EvaluateSegmentOperand handles the whole first argument, including the
                // RestValues binding reached through label 16.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable theh = this.EvaluateSegmentOperand(exp.car, cframe, env, globals);
                LazyClosure thec = this;
                int ccid = 22;
                object[] netargs = new object[] {exp.cdr, env, globals};
                // Each frame from the value segment continues through label 22 with the arguments
                // after the first.
                return theh.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thec, ccid, netargs));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation for label 22. The next argument must be a declaration segment, matched by
        /// EvaluateSexpOperand; afterwards label 21 binds the two trailing flags. An argument list
        /// with nothing left fails here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpressionList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable theh = this.EvaluateSexpOperand(exp.car, cframe, env, globals);
                LazyClosure thec = this;
                int ccid = 21;
                object[] netargs = new object[] {exp.cdr, env, globals};
                // The arguments after the declaration segment go along in netargs for label 21,
                // which checks that exactly two remain.
                return theh.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thec, ccid, netargs));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 21, closure 2's last step. It follows the same exactly-two rule as
        /// BindTwoArguments: IsIntrinsic first, then IsActivex, and any other count yields
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArgumentsFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsIntrinsic, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsActivex, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Unwraps closure 2's declaration segment. Anything but a SegmentAtom fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexpOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object) exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return this.EvaluateOperandList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the declaration segment. The first element goes through BindSexpAndContinue, and
        /// label 20 binds the remaining elements as RestDecls. An empty declaration segment fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable theh = this.BindSexpAndContinue(exp.car, cframe, env, globals);
                LazyClosure thec = this;
                int ccid = 20;
                object[] netargs = new object[] {exp.cdr, env, globals};
                // Label 20 gets the declarations after the first one, with env and globals, in the
                // order case 20 casts them.
                return theh.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thec, ccid, netargs));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 20 entry: binds the declarations after the first one as RestDecls through
        /// BindArgumentSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentsTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindArgumentSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // RestDecls covers the list to its end. It never fails, and with a single declaration
            // it is an empty segment.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.RestDecls, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// Binds the first declaration as TheArg before checking its shape, so the body can pass
        /// the whole declaration to FixForVariantPtrAndInParam and ParamContextRes. The shape check
        /// then runs through flatmap label 19 on the one-frame stream formed by the new frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSexpAndContinue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fal = null;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TheArg, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp)));
            fal = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable theh = fal;
            LazyClosure thec = this;
            int ccid = 19;
            // The declaration itself, not its tail, is kept in netargs, because
            // EvaluateFunctorCheck must see its head.
            object[] netargs = new object[] {exp, env, globals};
            return theh.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thec, ccid, netargs));
        }

        /// <summary>
        /// Label 19 entry; forwards to EvaluateFunctorCheck with the frame that already holds
        /// TheArg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexpOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateFunctorCheck(exp, cframe, env, globals);
        }

        /// <summary>
        /// The declaration must pass the functor check with ArgSymbol. The items after its head are
        /// then read as a run of Optional forms, a run of ByVal forms, a type, a name and any
        /// default items.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null helper result means the declaration is not an Arg form, and closure 2 fails
            // for this frame.
            if (!(((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArgSymbol))) == null))
            {
                return this.EvaluateOperatorTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Forwards the items after the Arg head to BindOperatorSegment, starting the segment at
        /// the first item.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperatorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindOperatorSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Greedy run match. IsOpt is bound to the run of leading Optional forms, and
        /// FinishSegmentBinding takes what follows. For the items (Optional) (Optional) T N, the
        /// two passes widen the segment over both Optional forms and the tail call gets T N. The
        /// first item that is not an Optional form ends the run, and shorter runs are never
        /// retried.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperatorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailexplist = null;
            // savedframe carries the frame through the element checks, while cframe gets the IsOpt
            // binding used by the tail. The element checks return the frame they were given, so
            // the two differ only by IsOpt.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedframe = cframe;
            // Start and end both at exp, so the segment begins empty; zero Optional forms is a
            // valid match.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmpExp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The binding holds the tmpExp object, so later setEnd calls widen the IsOpt value
            // already in the frame.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsOpt, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) tmpExp)));
            while (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // Each item is tested against savedframe. theEmptyStream means the run stops here,
                // and this item together with the ones after it goes to FinishSegmentBinding.
                if (!(((object) (tailexplist = this.EvaluateHeadForm(exp.car, savedframe, env, globals))) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                {
                    exp = exp.cdr;
                    // A single frame is taken directly and the loop goes on in place, without
                    // building a continuation.
                    if (tailexplist.isSingletonStream())
                    {
                        savedframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tailexplist.getHead());
                    }
                    else
                    {
                        // When an item yields several frames, the rest of the run continues
                        // through label 18 for each one. That re-enters this method with the
                        // already advanced exp, the original iseg and the frame as cframe, so a
                        // fresh tmpExp again starts at iseg.
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable theh = tailexplist;
                        LazyClosure thec = this;
                        int ccid = 18;
                        object[] netargs = new object[] {exp, iseg, env, globals};
                        return theh.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thec, ccid, netargs));
                    }

                }
                else
                {
                    // Both exits pass cframe, the frame carrying IsOpt, not savedframe.
                    return this.FinishSegmentBinding(exp, cframe, env, globals);
                }

                // Reached only after a single-frame match, once exp has moved past the matched
                // item. The segment therefore now includes that item.
                tmpExp.setEnd(exp);
            }

            // All items were Optional forms; FinishSegmentBinding then gets Compound.nil and fails
            // on the missing type.
            return this.FinishSegmentBinding(exp, cframe, env, globals);
        }

        /// <summary>
        /// Item check used by BindOperatorSegment; forwards to EvaluateFormHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateFormHead(exp, cframe, env, globals);
        }

        /// <summary>
        /// Continues after the Optional run with the remaining items as both segment start and
        /// position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.FinishBindingSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same greedy scheme as BindOperatorSegment, now for ByVal forms bound as IsByVal. Label
        /// 17 handles multi-frame item matches, and FinishBodyBinding takes the items after the
        /// run. Optional forms must come before all ByVal forms: an Optional form after a ByVal
        /// form is read as the type.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishBindingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailexplist = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedframe = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmpExp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // IsByVal starts as an empty segment and grows through setEnd, so no ByVal forms is a
            // valid match.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsByVal, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) tmpExp)));
            while (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // A failed ByVal check ends the run; the item that failed becomes the first
                // candidate for Type.
                if (!(((object) (tailexplist = this.EvaluateFormElement(exp.car, savedframe, env, globals))) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                {
                    exp = exp.cdr;
                    if (tailexplist.isSingletonStream())
                    {
                        savedframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tailexplist.getHead());
                    }
                    else
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable theh = tailexplist;
                        LazyClosure thec = this;
                        int ccid = 17;
                        object[] netargs = new object[] {exp, iseg, env, globals};
                        return theh.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thec, ccid, netargs));
                    }

                }
                else
                {
                    // cframe carries both IsOpt and IsByVal into the type, name and default step.
                    return this.FinishBodyBinding(exp, cframe, env, globals);
                }

                // Widens IsByVal over the item just matched.
                tmpExp.setEnd(exp);
            }

            return this.FinishBodyBinding(exp, cframe, env, globals);
        }

        /// <summary>
        /// Item check for the ByVal run; forwards to EvaluateFormMatch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateFormMatch(exp, cframe, env, globals);
        }

        /// <summary>
        /// After the Optional and ByVal runs, the next item is bound as Type and the one after as
        /// ArgName, and whatever is left becomes DefaultValue through BindFormSegment. For T N D1
        /// D2, Type is T, ArgName is N and DefaultValue spans D1 D2; for T N it is an empty
        /// segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishBodyBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
            }
            else
            {
                // No item left for the type, so the declaration does not match.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            if (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ArgName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
            }
            else
            {
                // A type without a name also fails the whole declaration.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // exp is passed twice so the DefaultValue segment starts right after the name.
            return this.BindFormSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFormSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds DefaultValue to the rest of the declaration, possibly empty. This step always
            // succeeds.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DefaultValue, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// An item counts as ByVal only if the functor check with ByValSymbol passes and nothing
        /// follows its head; CheckEmptyTail enforces the second rule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ByValSymbol))) == null))
            {
                return this.CheckEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds with the frame unchanged only when the list is Compound.nil, compared by
        /// reference. A form with extra items after its head is therefore not a match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Optional check for the first run: the functor check with OptionalSymbol must pass, and
        /// CheckEmptyForm requires nothing after the head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.OptionalSymbol))) == null))
            {
                return this.CheckEmptyForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Returns the given frame only for a Compound.nil tail, so items like (Optional X) end the
        /// Optional run.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Unwraps closure 2's value segment. Anything but a SegmentAtom fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object) exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return this.EvaluateOperandSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first value goes through EvaluateOperandBinding, and label 16 binds the values after
        /// it as RestValues. An empty value segment fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // The first value must be a bare DefaultValue form; see EvaluateSexpFunctor.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable theh = this.EvaluateOperandBinding(exp.car, cframe, env, globals);
                LazyClosure thec = this;
                int ccid = 16;
                object[] netargs = new object[] {exp.cdr, env, globals};
                return theh.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thec, ccid, netargs));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 16 entry: binds the values after the first as RestValues.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindRemainingArgs(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // RestValues covers the list to its end. It never fails, and a one-value segment
            // leaves it empty.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.RestValues, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// Binds the first value as Value, then checks its shape through label 15, which keeps the
        /// element in netargs. The Value bound here is what SetType and SetToActivex are later
        /// called against.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fal = null;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Value, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp)));
            fal = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable theh = fal;
            LazyClosure thec = this;
            int ccid = 15;
            // Case 15 reads the element from state[0] and the frame holding Value from arg.
            object[] netargs = new object[] {exp, env, globals};
            return theh.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thec, ccid, netargs));
        }

        /// <summary>
        /// Label 15 entry; forwards to EvaluateSexpFunctor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexpHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateSexpFunctor(exp, cframe, env, globals);
        }

        /// <summary>
        /// The value must pass the functor check with DefaultValueSymbol and have nothing after its
        /// head, which CheckNilTail enforces.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexpFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DefaultValueSymbol))) == null))
            {
                return this.CheckNilTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds with the frame unchanged only for a Compound.nil tail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closure 2, run with the match frame adjoined. Three calls run only for their
        /// effects: forceAllSolutions evaluates each result stream fully, and the results are
        /// dropped. They run in this order, type first, then IsActivex, then
        /// FixForVariantPtrAndInParam. BuildEnvironmentResult runs after all three.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRecursiveDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // MUtils.the_sexecuting pairs SetType with the bound Value. The result is applied to a
            // one-item list holding Type, built by crossCons onto Compound.nil.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.SetType, env.lookupVariable(Symbols.Value)).apply(env.lookupVariable(Symbols.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // Same pattern with SetToActivex and the IsActivex flag from the third argument.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.SetToActivex, env.lookupVariable(Symbols.Value)).apply(env.lookupVariable(Symbols.IsActivex).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // Argument order for FixForVariantPtrAndInParam is TheArg, IsActivex, DefaultValue,
            // IsOpt, IsByVal, Value. The nested crossCons calls build this list from the innermost
            // Value outward.
            env.lookupVariable(Symbols.FixForVariantPtrAndInParam).apply(env.lookupVariable(Symbols.TheArg).crossCons(env.lookupVariable(Symbols.IsActivex).crossCons(env.lookupVariable(Symbols.DefaultValue).crossCons(env.lookupVariable(Symbols.IsOpt).crossCons(env.lookupVariable(Symbols.IsByVal).crossCons(env.lookupVariable(Symbols.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).forceAllSolutions();
            return this.BuildEnvironmentResult(env, globals);
        }

        /// <summary>
        /// Shared tail of closure 2. It asks RelocateArgs to handle what remains and puts the
        /// ParamContextRes of this Value and TheArg in front of the answer. RelocateArgs gets four
        /// items: Segment over RestValues, RestDecls, IsIntrinsic and IsActivex. Only the first
        /// element of its result stream is used.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildEnvironmentResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // crossAppend of RestValues onto Compound.nil feeds Segment, whose result becomes the
            // first of the four items. Then RestDecls and the two flags are consed behind it.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = env.lookupVariable(Symbols.RelocateArgs).apply(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.RestValues).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.RestDecls).crossCons(env.lookupVariable(Symbols.IsIntrinsic).crossCons(env.lookupVariable(Symbols.IsActivex).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fal = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Two cases are tried in order on the relocated result, each starting from the empty
            // PairFrame; the first that yields a frame wins.
            if (!(((object) (fal = this.CheckEmptyCompound(arg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
            {
                // When RelocateArgs gives Compound.nil, the method returns Compound.nil at once,
                // and no pair is added for the current value.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else if (!(((object) (fal = this.BindEmptyFrame(arg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
            {
                // Result is bound in a fresh frame and adjoined, so it can be looked up together
                // with the names from the match.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fal.getHead()));
                // ConsSegment gets two items: ParamContextRes applied to (Value, TheArg), and
                // Result.
                return env.lookupVariable(Symbols.ConsSegment).apply(env.lookupVariable(Symbols.ParamContextRes).apply(env.lookupVariable(Symbols.Value).crossCons(env.lookupVariable(Symbols.TheArg).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.Result).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else
            {
                // Reached only if neither case produced a frame; the exception carries
                // UpgradeSymbols.MatchCaseMarker.
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(UpgradeSymbols.MatchCaseMarker);
            }
        }

        /// <summary>
        /// Second case of the result check: binds whatever RelocateArgs returned as Result, and it
        /// cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Result, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr)));
            return cframe;
        }

        /// <summary>
        /// First case: yields the given frame only when the value is the Compound.nil instance
        /// itself, by reference.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyCompound(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(((object) expr) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }

        /// <summary>
        /// Pattern for closureid 1. The first value must not match the OptParam shape tested by
        /// EvaluateFirstFunctor; it is bound as Value and the rest as RestValues. Label 13 binds
        /// the first declaration as ADecl with the rest as RestDecls, and label 12 takes the two
        /// flags.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // EvaluateSegmentForm both binds the first value and runs the negative OptParam
                // test.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable theh = this.EvaluateSegmentForm(exp.car, cframe, env, globals);
                LazyClosure thec = this;
                int ccid = 13;
                object[] netargs = new object[] {exp.cdr, env, globals};
                // The arguments after the value segment go to label 13.
                return theh.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thec, ccid, netargs));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 13: the next argument must be a declaration segment, matched by
        /// EvaluateSexpItemForm; label 12 then checks the two flags. No argument left means no
        /// match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpressionTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable theh = this.EvaluateSexpItemForm(exp.car, cframe, env, globals);
                LazyClosure thec = this;
                int ccid = 12;
                object[] netargs = new object[] {exp.cdr, env, globals};
                // The arguments after the declaration segment continue into label 12.
                return theh.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thec, ccid, netargs));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 12, closure 1's last step, with the same exactly-two rule binding IsIntrinsic and
        /// IsActivex.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArgumentsTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsIntrinsic, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsActivex, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Unwraps closure 1's declaration segment; anything but a SegmentAtom fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexpItemForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object) exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return this.BindHeadSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the first declaration as ADecl with no check on its shape, then the remaining
        /// declarations as RestDecls. An empty declaration segment fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ADecl, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // exp now starts after ADecl, so RestDecls leaves it out.
            return this.BindTailSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// RestDecls runs to the end of the list, empty when only one declaration was given.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.RestDecls, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// Unwraps closure 1's value segment; anything but a SegmentAtom fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object) exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return this.BindFirstSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Negative test. The first value is bound as Value, and EvaluateFirstFunctor then tries
        /// the OptParam shape on it. A non-empty result means the value has that shape, which
        /// closure 1 rejects; theEmptyStream lets matching go on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Value, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                // The frame from this test is thrown away, so its IsByVal, Name and Val bindings
                // never reach closure 1's body.
                if (!(((object) this.EvaluateFirstFunctor(exp.car, cframe, env, globals)) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }

                // Only after the test has failed does the match move past the first value.
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // The values after the first are bound as RestValues by BindRemainderSegment.
            return this.BindRemainderSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // RestValues covers the list to its end and always succeeds.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.RestValues, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// The shape closure 1 rejects: an OptParam form whose items after the head are zero or
        /// more bare ByVal forms followed by exactly two items.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.OptParamSymbol))) == null))
            {
                return this.EvaluateFunctorTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Forwards the items after the OptParam head to BindSegmentSequence.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindSegmentSequence(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Greedy ByVal run bound as IsByVal, as in FinishBindingSegment, followed by
        /// BindTwoFormArguments on the rest. Multi-frame item matches continue through label 11.
        /// For (OptParam (ByVal) N V), one ByVal is taken and N and V bind as Name and Val.
        /// (OptParam N) fails because only one item remains.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailbackexplist = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedframe = cframe;
            // Segment from iseg that starts empty and widens with each matched ByVal form.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmpExp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsByVal, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) tmpExp)));
            while (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // Tests each item against savedframe; a failure ends the run and passes the
                // remaining items on.
                if (!(((object) (tailbackexplist = this.EvaluateSexpForm(exp.car, savedframe, env, globals))) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                {
                    exp = exp.cdr;
                    if (tailbackexplist.isSingletonStream())
                    {
                        savedframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tailbackexplist.getHead());
                    }
                    else
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable theh = tailbackexplist;
                        LazyClosure thec = this;
                        int ccid = 11;
                        object[] netargs = new object[] {exp, iseg, env, globals};
                        return theh.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thec, ccid, netargs));
                    }

                }
                else
                {
                    // cframe carries IsByVal into the final two-item check.
                    return this.BindTwoFormArguments(exp, cframe, env, globals);
                }

                tmpExp.setEnd(exp);
            }

            return this.BindTwoFormArguments(exp, cframe, env, globals);
        }

        /// <summary>
        /// Item check for the ByVal run; forwards to EvaluateFunctorOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexpForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateFunctorOperands(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires exactly two items after the ByVal run, bound as Name and Val; any other count
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoFormArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Name, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Val, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// An item counts as ByVal only if the functor check with ByValSymbol passes and
        /// CheckNilCompound finds nothing after the head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ByValSymbol))) == null))
            {
                return this.CheckNilCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds with the frame unchanged only for a Compound.nil tail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closure 1; forwards to BuildEnvironmentFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BuildEnvironmentFrame(env, globals);
        }

        /// <summary>
        /// Same as BuildEnvironmentResult, except that the pair consed in front is ParamContextRes
        /// of Value and ADecl, and no setter calls run beforehand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildEnvironmentFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // RelocateArgs receives Segment over RestValues, then RestDecls, IsIntrinsic and
            // IsActivex, and only the head of its result is kept.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = env.lookupVariable(Symbols.RelocateArgs).apply(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.RestValues).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.RestDecls).crossCons(env.lookupVariable(Symbols.IsIntrinsic).crossCons(env.lookupVariable(Symbols.IsActivex).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fal = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(((object) (fal = this.CheckEmptyExpr(arg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
            {
                // A Compound.nil relocation result short-circuits to Compound.nil, without the
                // current pair.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else if (!(((object) (fal = this.BindExprFrame(arg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fal.getHead()));
                // Result comes from the adjoined frame; Value and ADecl come from the match frame
                // already in env.
                return env.lookupVariable(Symbols.ConsSegment).apply(env.lookupVariable(Symbols.ParamContextRes).apply(env.lookupVariable(Symbols.Value).crossCons(env.lookupVariable(Symbols.ADecl).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.Result).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else
            {
                // Reached only if neither check produced a frame.
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(UpgradeSymbols.MatchCaseMarker);
            }
        }

        /// <summary>
        /// Binds the relocation result as Result; this step cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExprFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Result, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr)));
            return cframe;
        }

        /// <summary>
        /// Yields the frame only when the value is the Compound.nil instance itself.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(((object) expr) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }

        /// <summary>
        /// Pattern for closureid 0. The value segment is searched, earliest position first, for an
        /// OptParam element. The items before it are bound as Values1, its inner parts as IsByVal,
        /// Name and Value, and the items after it as Values2. Label 9 then matches the
        /// declarations, whose first element must pass the name guard in ApplyMatchResult, and
        /// label 8 takes the two flags.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExprList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // This may yield several frames, one for each OptParam element in the values that
                // matches the shape.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable theh = this.EvaluateSegmentExpr(exp.car, cframe, env, globals);
                LazyClosure thec = this;
                int ccid = 9;
                object[] netargs = new object[] {exp.cdr, env, globals};
                return theh.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thec, ccid, netargs));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 9: the next argument must be the declaration segment. Label 8 then needs exactly
        /// two more arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExprTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable theh = this.EvaluateExprSexp(exp.car, cframe, env, globals);
                LazyClosure thec = this;
                int ccid = 8;
                object[] netargs = new object[] {exp.cdr, env, globals};
                return theh.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thec, ccid, netargs));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 8, closure 0's last step, with the same exactly-two rule binding IsIntrinsic and
        /// IsActivex.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExprTwoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsIntrinsic, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsActivex, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Unwraps closure 0's declaration segment; anything but a SegmentAtom fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExprSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object) exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return this.EvaluateExprSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first declaration is bound as TheArgument, and the frame is filtered by
        /// ApplyMatchResult before label 7 binds the rest as RestDecls. The frame already holds
        /// Name from the value search, so each OptParam candidate is tested against this one
        /// declaration.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExprSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // BindMatchExpr always returns a frame, so ApplyMatchResult gets a single frame
                // and can cast it to Frame.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable theh = this.ApplyMatchResult(this.BindMatchExpr(exp.car, cframe, env, globals), env, globals);
                LazyClosure thec = this;
                int ccid = 7;
                object[] netargs = new object[] {exp.cdr, env, globals};
                return theh.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thec, ccid, netargs));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 7 entry: binds the declarations after the first as RestDecls.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExprSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindExprSegmentIseg(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExprSegmentIseg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // RestDecls runs to the end of the list and never fails.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.RestDecls, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// Filters one frame with a guard run in env with the frame adjoined. If the guard gives
        /// theEmptyStream, the frame is dropped; a single value other than Globals.FALSE keeps it,
        /// and FALSE drops it. A guard stream of several values goes through label 6, which returns
        /// the frame once for every non-FALSE value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            // An empty input passes straight through as theEmptyStream.
            if (((object) matchresult) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            result = null;
            // Adjoining the frame lets the guard see Name and TheArgument.
            result = this.ApplyMatchEnvironment(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult)), globals);
            if (((object) result) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                if (result.isSingletonStream())
                {
                    // The singleton result is compared by reference against Globals.FALSE, so only
                    // that exact instance counts as false.
                    if (!(((object) result) == ((object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable theh = result;
                    LazyClosure thec = this;
                    int ccid = 6;
                    // The frame travels in netargs so case 6 can return it for each true guard
                    // value.
                    object[] netargs = new object[] {matchresult};
                    result = theh.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thec, ccid, netargs));
                }
            }
            return result;
        }

        /// <summary>
        /// First step of the guard. Equal compares the ArgName obtained from TheArgument through
        /// MUtils.the_sexecuting with the Name bound by the value search. Each result goes to
        /// ConditionReduce through label 5.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable theh = env.lookupVariable(Symbols.Equal).apply((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.ArgName, env.lookupVariable(Symbols.TheArgument))).crossCons(env.lookupVariable(Symbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            LazyClosure thec = this;
            int ccid = 5;
            object[] netargs = new object[] {env, globals};
            return theh.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thec, ccid, netargs));
        }

        /// <summary>
        /// Binds the declaration as TheArgument; this step cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TheArgument, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp)));
            return cframe;
        }

        /// <summary>
        /// Reduces the first comparison. A symbolic result throws UnknownErrorException, and a
        /// value other than FALSE is returned as the guard's answer. FALSE starts a second Equal
        /// test whose results go to ConditionConstant through label 4. So a declaration passes when
        /// its ArgName equals Name either plain or in the bracketed form built below.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConditionReduce(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // symbolicP marks a value that is not a constant; such a value cannot decide the
            // guard, so the call throws.
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }

            if (((object) arg) == ((object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                // The second test compares ArgName with a string built by StringAppend from
                // UpgradeSymbols.OpenBracketString, Name and UpgradeSymbols.CloseBracketString, in
                // that order.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable theh = env.lookupVariable(Symbols.Equal).apply((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.ArgName, env.lookupVariable(Symbols.TheArgument))).crossCons(env.lookupVariable(Symbols.StringAppend).apply((UpgradeSymbols.OpenBracketString).crossCons(env.lookupVariable(Symbols.Name).crossCons(UpgradeSymbols.CloseBracketString.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                LazyClosure thec = this;
                int ccid = 4;
                object[] netargs = new object[] {env, globals};
                return theh.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thec, ccid, netargs));
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Reduces the second comparison. A symbolic result throws, FALSE stays FALSE so
        /// ApplyMatchResult drops the frame, and any other value is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConditionConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }

            if (((object) arg) == ((object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Unwraps closure 0's value segment; anything but a SegmentAtom fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object) exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return this.EvaluateSegmentOperandList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the split search with the prefix beginning at the first value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentOperandList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateSegmentLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Lazy search over split points. Values1 is bound to the prefix from iseg up to exp, and
        /// EvaluateSegmentTail tries an OptParam element at exp. For (A, P, B), where only P has
        /// the OptParam shape, A fails, the prefix widens to A, and P matches, giving Values1 A and
        /// Values2 B. Later solutions come from the promise below.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // savedframe is the frame before the Values1 binding, which the resumed search needs
            // so it can bind a new, longer prefix.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchOne = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmpExp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // Items that fail are absorbed into Values1 through setEnd on this tmpExp.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Values1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) tmpExp)));
            while (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // The match at exp sees the Values1 binding as it stands at that moment, ending
                // just before exp.
                if (!(((object) (matchOne = this.EvaluateSegmentTail(exp, cframe, env, globals))) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable theh = matchOne;
                    LazyClosure thec = this;
                    int ccid = 3;
                    object[] netargs = new object[] {exp, iseg, savedframe, env, globals};
                    // The first success is returned interleaved with a GenericPromise for label 3.
                    // Forcing it resumes the search one element further on, so every matching
                    // OptParam element can produce a solution.
                    return theh.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(thec, ccid, netargs));
                }

                // A failed item joins the prefix, and the search moves on.
                exp = exp.cdr;
                tmpExp.setEnd(exp);
            }

            // With exp at Compound.nil, EvaluateSegmentTail returns theEmptyStream, so values
            // without a matching OptParam element give no match.
            return this.EvaluateSegmentTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the element at exp as an OptParam form; label 2 then binds the items after it as
        /// Values2. An empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable theh = this.EvaluateSexpOperand2(exp.car, cframe, env, globals);
                LazyClosure thec = this;
                int ccid = 2;
                object[] netargs = new object[] {exp.cdr, env, globals};
                return theh.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thec, ccid, netargs));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 2 entry: binds the items after the OptParam element as Values2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindSegmentIseg(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentIseg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Values2 runs to the end of the list, empty when the OptParam element was last.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Values2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }

        /// <summary>
        /// OptParam check for closure 0. The items after the head must be ByVal forms followed by
        /// an Id form and a value; see BindOperandSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexpOperand2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.OptParamSymbol))) == null))
            {
                return this.EvaluateOperandTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Forwards the items after the OptParam head, starting the IsByVal segment at the first of
        /// them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindOperandSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Greedy IsByVal run, using the same scheme as the other run matchers, with label 1 for
        /// multi-frame matches. FinishOperandBinding takes the items after the run, which must be
        /// an Id form and exactly one more item. For (OptParam (ByVal) (Id N) V), IsByVal covers
        /// (ByVal), Name is N and Value is V.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable inminiframe = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame backcframe = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmpExp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsByVal, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) tmpExp)));
            while (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // backcframe carries the frame through the ByVal checks, while cframe holds the
                // IsByVal binding passed to the tail.
                if (!(((object) (inminiframe = this.EvaluateSexpCall(exp.car, backcframe, env, globals))) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                {
                    exp = exp.cdr;
                    if (inminiframe.isSingletonStream())
                    {
                        backcframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) inminiframe.getHead());
                    }
                    else
                    {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable theh = inminiframe;
                        LazyClosure thec = this;
                        int ccid = 1;
                        object[] netargs = new object[] {exp, iseg, env, globals};
                        return theh.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thec, ccid, netargs));
                    }

                }
                else
                {
                    // The first item that is not a ByVal form must be the Id form.
                    return this.FinishOperandBinding(exp, cframe, env, globals);
                }

                tmpExp.setEnd(exp);
            }

            return this.FinishOperandBinding(exp, cframe, env, globals);
        }

        /// <summary>
        /// Item check for the ByVal run; forwards to EvaluateOperandFunctor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexpCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateOperandFunctor(exp, cframe, env, globals);
        }

        /// <summary>
        /// The first item after the ByVal run must be an Id form, whose single argument becomes
        /// Name. Label 0 then requires exactly one more item, bound as Value. Nothing left after
        /// the run means no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishOperandBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable theh = this.EvaluateOperandSexp(exp.car, cframe, env, globals);
                LazyClosure thec = this;
                int ccid = 0;
                object[] netargs = new object[] {exp.cdr, env, globals};
                return theh.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thec, ccid, netargs));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 0: succeeds only when the list has exactly one item, binding it as Value. An empty
        /// list or two or more items fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The condition holds when exp is not Compound.nil and exp.cdr is Compound.nil.
            if (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : !(((object) exp.cdr) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Value, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The item must pass the functor check with IdSymbol; its tail goes to BindOperandSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol))) == null))
            {
                return this.BindOperandSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The Id form must carry exactly one item, bound as Name, which the guard later compares
        /// against ArgName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : !(((object) exp.cdr) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Name, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// An item counts as ByVal only if the functor check with ByValSymbol passes and
        /// CheckEmptyOperand finds nothing after the head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ByValSymbol))) == null))
            {
                return this.CheckEmptyOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds with the frame unchanged only for a Compound.nil tail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closure 0; forwards to EvaluateTopEnvironment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEnvironmentCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.EvaluateTopEnvironment(env, globals);
        }

        /// <summary>
        /// Values1 and Values2 are joined, so the matched OptParam element is left out of the
        /// values passed to RelocateArgs. RestDecls already lacks the declaration it was paired
        /// with. The pair consed in front is ParamContextRes of Value, the item inside the OptParam
        /// form, and TheArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTopEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // crossAppend chains Values1 onto Values2 onto Compound.nil, and Segment turns the
            // joined items into the first of the four items for RelocateArgs.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = env.lookupVariable(Symbols.RelocateArgs).apply(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.Values1).crossAppend(env.lookupVariable(Symbols.Values2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.RestDecls).crossCons(env.lookupVariable(Symbols.IsIntrinsic).crossCons(env.lookupVariable(Symbols.IsActivex).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(((object) (matchresult = this.CheckEmptyResult(arg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
            {
                // A Compound.nil relocation result short-circuits to Compound.nil, without the
                // current pair.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else if (!(((object) (matchresult = this.BindResultFrame(arg, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead()));
                // ConsSegment gets ParamContextRes of (Value, TheArgument) and the adjoined
                // Result.
                return env.lookupVariable(Symbols.ConsSegment).apply(env.lookupVariable(Symbols.ParamContextRes).apply(env.lookupVariable(Symbols.Value).crossCons(env.lookupVariable(Symbols.TheArgument).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.Result).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else
            {
                // Reached only if neither check produced a frame.
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(UpgradeSymbols.MatchCaseMarker);
            }
        }

        /// <summary>
        /// Binds the relocation result as Result; this step cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResultFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Result, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr)));
            return cframe;
        }

        /// <summary>
        /// Yields the frame only when the value is the Compound.nil instance itself.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(((object) expr) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }

        /// <summary>
        /// Continuation dispatcher. Each label names a step handed to GenericInternalFunction or
        /// GenericPromise above, and state is the netargs array stored with it. For most labels arg
        /// is the frame produced by the previous step. Labels 4, 5 and 6 receive a guard value
        /// instead, and label 3 ignores arg.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            switch (label)
            {
                // Labels 26, 23, 14 and 10 run a closure body for one frame of an all-solutions
                // call. The frame is adjoined onto the closure's env, kept in the static
                // InternalFunction.addjoinresult, and passed to the body with state[0] as the
                // globals.
                case 26:
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
                    res = this.LookupMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
                    break;
                }

                // Frame-driven cases cast state in the order netargs was filled: remaining list,
                // env, globals. arg is cast to Frame.
                case 25:
                {
                    res = this.BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                }

                case 24:
                {
                    res = this.EvaluateTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                }

                // Closure 2's body for one frame of an all-solutions call.
                case 23:
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
                    res = this.ApplyRecursiveDefinitions(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
                    break;
                }

                case 22:
                {
                    res = this.EvaluateExpressionList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                }

                case 21:
                {
                    res = this.BindTwoArgumentsFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                }

                case 20:
                {
                    res = this.EvaluateArgumentsTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                }

                case 19:
                {
                    res = this.EvaluateSexpOperator(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                }

                // Labels 18, 17, 11 and 1 carry four state items for the run matchers: the
                // advanced list, the segment start iseg, env and globals.
                case 18:
                {
                    res = this.BindOperatorSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                    break;
                }

                case 17:
                {
                    res = this.FinishBindingSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                    break;
                }

                case 16:
                {
                    res = this.EvaluateArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                }

                case 15:
                {
                    res = this.EvaluateSexpHead(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                }

                // Closure 1's body for one frame of an all-solutions call.
                case 14:
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
                    res = this.EvaluateEnvironment(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
                    break;
                }

                case 13:
                {
                    res = this.EvaluateExpressionTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                }

                case 12:
                {
                    res = this.BindTwoArgumentsTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                }

                case 11:
                {
                    res = this.BindSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                    break;
                }

                // Closure 0's body for one frame of an all-solutions call.
                case 10:
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()));
                    res = this.EvaluateEnvironmentCall(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
                    break;
                }

                case 9:
                {
                    res = this.EvaluateExprTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                }

                case 8:
                {
                    res = this.BindExprTwoArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                }

                case 7:
                {
                    res = this.BindExprSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                }

                // Keeps the frame stored in state[0] for a guard value other than FALSE; FALSE
                // returns theEmptyStream at once, leaving the switch.
                case 6:
                {
                    if (!(((object) arg) == ((object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
                    {
                        res = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]);
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }

                    break;
                }

                // First guard reduction: arg is the result of the plain Name comparison.
                case 5:
                {
                    res = this.ConditionReduce(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[1]));
                    break;
                }

                // Second guard reduction: arg is the result of the bracketed Name comparison.
                case 4:
                {
                    res = this.ConditionConstant(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[1]));
                    break;
                }

                // Promise resumed by interleave. state[0] is the position that already matched, so
                // its cdr moves the split one element on. state[2] is the frame without Values1.
                case 3:
                {
                    res = this.EvaluateSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[4]));
                    break;
                }

                case 2:
                {
                    res = this.BindSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                }

                case 1:
                {
                    res = this.BindOperandSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                    break;
                }

                // Last step of the OptParam form: exactly one item must remain after the Id form.
                case 0:
                {
                    res = this.BindSingleSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                }
            }

            return res;
        }

        /// <summary>
        /// Selects which pattern and body apply uses; only 0 to 3 have cases.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// env goes to the ClosureAtom base, where apply and call read it as env. Only cid is
        /// stored here, and globals is not kept.
        /// </summary>
        public LazyClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the pattern chosen by closureid on args. With a match and any exp other than
        /// Symbols.CallXOperator, the body runs once on the first frame only. When exp is
        /// CallXOperator, flatmap runs every frame through the body. With no match, CallXOperator
        /// gives theEmptyStream, a SymbolAtom exp is returned as it is, and any other exp throws
        /// OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable explodedarg = null;
            bool flag;
            object[] netargs;
            switch (closureid)
            {
                // Closure 3: the first argument is returned once the declaration segment starts
                // with an ArgParamArray form.
                case 3:
                {
                    explodedarg = this.EvaluateFirstBinding(args, env, globals);
                    if (!(((object) explodedarg) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                    {
                        // A reference comparison with the CallXOperator instance chooses between
                        // first-solution and all-solutions evaluation.
                        if (!(((object) exp) == ((object) Symbols.CallXOperator)))
                        {
                            res = this.LookupMatchResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) explodedarg.getHead())), globals);
                        }
                        else
                        {
                            // Label 26 needs only globals; call takes env from the closure's own
                            // field.
                            netargs = new object[] {globals};
                            res = explodedarg.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 26, netargs));
                        }
                    }

                    break;
                }

                // Closure 2: the first value is a bare DefaultValue form.
                case 2:
                {
                    explodedarg = this.EvaluateHeadSequence(args, env, globals);
                    if (!(((object) explodedarg) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                    {
                        if (!(((object) exp) == ((object) Symbols.CallXOperator)))
                        {
                            // Only the first matching frame is used; any further matches are not
                            // evaluated.
                            res = this.ApplyRecursiveDefinitions(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) explodedarg.getHead())), globals);
                        }
                        else
                        {
                            netargs = new object[] {globals};
                            res = explodedarg.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, netargs));
                        }
                    }

                    break;
                }

                // Closure 1: the first value does not have the OptParam shape.
                case 1:
                {
                    explodedarg = this.EvaluateArgs(args, env, globals);
                    if (!(((object) explodedarg) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                    {
                        if (!(((object) exp) == ((object) Symbols.CallXOperator)))
                        {
                            res = this.EvaluateEnvironment(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) explodedarg.getHead())), globals);
                        }
                        else
                        {
                            netargs = new object[] {globals};
                            res = explodedarg.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, netargs));
                        }
                    }

                    break;
                }

                // Closure 0: an OptParam element whose name matches the first declaration.
                case 0:
                {
                    explodedarg = this.EvaluateExprList(args, env, globals);
                    if (!(((object) explodedarg) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                    {
                        if (!(((object) exp) == ((object) Symbols.CallXOperator)))
                        {
                            res = this.EvaluateEnvironmentCall(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) explodedarg.getHead())), globals);
                        }
                        else
                        {
                            netargs = new object[] {globals};
                            res = explodedarg.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, netargs));
                        }
                    }

                    break;
                }
            }

            // No-match handling shared by all cases, run after the switch.
            flag = !(((object) explodedarg) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
            if (!flag)
            {
                flag = !(((object) exp) == ((object) Symbols.CallXOperator));
                if (!flag)
                {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // A symbol passed as exp is returned unchanged when the pattern fails; any
                    // other value is reported through OutOfTheLanguageException.
                    flag = !(((object) exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!flag)
                    {
                        res = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Gives a closure with the same closureid bound to the given env. The constructor does not
        /// read the globals argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new LazyClosure(closureid, env, null);
        }
    }
}
