/*
 * Implements four list-rewriting rules, and the closure id picks which one runs. Each rule matches
 * the argument list against a fixed pattern, which gives a lazy stream of PairFrame binding
 * frames, then builds a new expression from names looked up in those frames. Matching is a chain
 * of helper methods that extend a frame step by step. Segment patterns scan split points in turn:
 * they return the first success at once and interleave it with a GenericPromise that resumes the
 * scan one element further. Continuations are GenericInternalFunction and GenericPromise objects
 * holding an integer label and a state array. These come back through call, whose switch routes
 * each label to the next matcher step or to a builder.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    /// <summary>
    /// A ClosureAtom whose behaviour is fixed by closureid; it is also the target of its own
    /// continuation objects, which re-enter its public helpers through call.
    /// </summary>
    [System.Serializable]
    public class ExpansionClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the rule in apply: 0 is the X, Y, Rest, Z rule, 1 the X and MinusMarker rule, 2
        /// the VariableMarker template rule, 3 the SharedMarker and StaticMarker rule; any other
        /// value leaves application and answer null, so apply returns null.
        /// </summary>
        public int closureid;

		public ExpansionClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// With exp equal to CallXOperator every matching frame is expanded through flatmap;
		/// otherwise only the head frame is used. When nothing matches, CallXOperator gives the
		/// empty stream, a SymbolAtom is returned as it is, and anything else throws
		/// OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
            Flowable answer = null;
            Flowable application = null;
            switch (this.closureid)
			{
				case 3:
                    // Rule 3 pattern: segment M1, a SharedMarker form with no operands, segment
                    // M2, a StaticMarker form with no operands, then M3 bound to whatever remains.
                    application = ExpandInEmptyFrame(args, env, globals);
                    if (application == KStream.theEmptyStream)
                        break;

                    if (exp != SymbolRegistry.CallXOperator)
                    {
                        // The matched frame is layered over the closure's environment so the
                        // builder can read pattern names as variables.
                        answer = BuildExpansionResult(env.adjoin(application.getHead() as Frame), globals);
                        break;
                    }

                    // Label 13 in call repeats the adjoin-and-build step for each frame in the
                    // stream.
                    answer = application.flatmap(new GenericInternalFunction(this, 13, globals));
                    break;
				case 2:
                    // Rule 2 pattern: segment S1, a VariableMarker form whose operands match V1, a
                    // one-operand VarMarker form, V2 and a final StringMarker form, then S2 for
                    // the rest.
                    application = ExpandTemplateEmpty(args, env, globals);
                    if (application == KStream.theEmptyStream)
                        break;

                    if (exp != SymbolRegistry.CallXOperator)
                    {
                        answer = BuildHeadExpansion(env.adjoin(application.getHead() as Frame), globals);
                        break;
                    }

                    // Label 8 in call builds through BuildHeadExpansion for each frame.
                    answer = application.flatmap(new GenericInternalFunction(this, 8, globals));
                    break;
				case 1:
                    // Rule 1 pattern: exactly two arguments, the second a MinusMarker form with
                    // exactly one operand.
                    application = ExpandPairAnchor(args, env, globals);
                    if (application == KStream.theEmptyStream)
                        break;

                    if (exp != SymbolRegistry.CallXOperator)
                    {
                        answer = BuildPairExpansion(env.adjoin(application.getHead() as Frame), globals);
                        break;
                    }

                    // Label 2 in call builds through BuildPairExpansion for each frame.
                    answer = application.flatmap(new GenericInternalFunction(this, 2, globals));
                    break;
				case 0:
                    // Rule 0 pattern: X, Y, a Rest segment and a final Z, so at least three
                    // arguments are needed.
                    application = ExpandFramePair(args, env, globals);
                    if (application == KStream.theEmptyStream)
                        break;

                    if (exp != SymbolRegistry.CallXOperator)
                    {
                        answer = BuildFrameExpansion(env.adjoin(application.getHead() as Frame), globals);
                        break;
                    }

                    // Label 1 in call builds through BuildFrameExpansion for each frame.
                    answer = application.flatmap(new GenericInternalFunction(this, 1, globals));
                    break;
			}
            // Checked after the switch so all four rules share one fallback for the no-match case.
            if (application == KStream.theEmptyStream)
            {
                if (exp == SymbolRegistry.CallXOperator)
                {
                    answer = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    answer = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return answer;
		}

        /// <summary>
        /// Starts rule 3 from the empty PairFrame, with the whole argument list serving as both
        /// segment start and scan position, so M1 begins empty.
        /// </summary>
        public Flowable ExpandInEmptyFrame(Compound exp, Environment env, Globals globals)
        {
            Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            return this.ExpandSegmentsInFrame(exp, exp, frame, env, globals);
        }

        /// <summary>
        /// M1 is a SegmentAtom from iseg up to, but not including, exp. The loop widens it one
        /// element per pass until the element at exp matches. Example: for (a (Shared) b (Static)),
        /// the first pass fails on a, then M1 becomes (a) and the SharedMarker form matches.
        /// </summary>
        public Flowable ExpandSegmentsInFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Keeps the frame from before M1 is added, so a resumed scan starts without the old
            // binding and makes a fresh segment.
            Frame frame = cframe;
            Flowable flow = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);

            cframe = cframe.addBinding(new Binding(SymbolRegistry.M1, seg));
            while (exp != Compound.nil)
            {
                if ((flow = this.ExpandEachElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The first success is returned at once; promise label 12 later resumes from
                    // exp.cdr with the same iseg and saved frame, so longer M1 splits are produced
                    // only on demand.
                    return flow.interleave(new GenericPromise(this, 12, exp, iseg, frame, env, globals));
                }
                exp = exp.cdr as Compound;
                // setEnd changes the SegmentAtom already bound in cframe, so the binding follows
                // the scan position without rebuilding the frame.
                seg.setEnd(exp);
            }
            return this.ExpandEachElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the current head against the SharedMarker form; label 11 then passes the tail
        /// and each resulting frame to ExpandInFrame.
        /// </summary>
        public Flowable ExpandEachElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return this.ExpandOperand(exp.car as Sexp, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 11, exp.cdr, env, globals));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Begins segment M2 at the element after the SharedMarker form, in the frame produced by
        /// the first step.
        /// </summary>
        public Flowable ExpandInFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.ExpandSegmentsWithin(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same segment scan as ExpandSegmentsInFrame, but for M2; resumption uses label 10.
        /// </summary>
        public Flowable ExpandSegmentsWithin(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            Flowable flow = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);

            cframe = cframe.addBinding(new Binding(SymbolRegistry.M2, seg));
            while (exp != Compound.nil)
            {
                if ((flow = this.ExpandEachInFrame(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return flow.interleave(new GenericPromise(this, 10, exp, iseg, frame, env, globals));
                }
                exp = exp.cdr as Compound;
                seg.setEnd(exp);
            }
            return this.ExpandEachInFrame(exp, cframe, env, globals);
        }

        /// <summary>
        /// The head must be a StaticMarker form; label 9 then binds M3 to the elements after it.
        /// </summary>
        public Flowable ExpandEachInFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return this.ExpandFormOperands(exp.car as Sexp, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 9, exp.cdr, env, globals));
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindRemainderSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// M3 spans from exp to the end of the list, so the frame is extended for any exp,
        /// including an empty one.
        /// </summary>
        public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            SegmentAtom seg = new SegmentAtom(exp, Compound.nil);

            return cframe = cframe.addBinding(new Binding(SymbolRegistry.M3, seg));
        }

        /// <summary>
        /// A non-null check result is cast to Compound, and its cdr (the operands) goes on; a null
        /// result means no match.
        /// </summary>
        public Flowable ExpandFormOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.StaticMarker)) != null)
            {
                return this.FinishFormOperands(((Compound)exp).cdr as Compound, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts only an empty operand list and returns the frame itself as a single-frame
        /// result.
        /// </summary>
        public Flowable FinishFormOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same shape as ExpandFormOperands, but for the SharedMarker form.
        /// </summary>
        public Flowable ExpandOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SharedMarker)) != null)
            {
                return this.FinishOperand(((Compound)exp).cdr as Compound, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The SharedMarker form must have no operands.
        /// </summary>
        public Flowable FinishOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Builds a VariableListMarker application over M1, M2, a no-argument StaticMarker
        /// application and M3, in that order. The SharedMarker form matched between M1 and M2 is
        /// left out. Example: args (a (Shared) b (Static) c) give a VariableListMarker form over a,
        /// b, the StaticMarker application and c.
        /// </summary>
        public Flowable BuildExpansionResult(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.VariableListMarker).apply(env.lookupVariable(SymbolRegistry.M1).crossAppend(env.lookupVariable(SymbolRegistry.M2).crossAppend(env.lookupVariable(SymbolRegistry.StaticMarker).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.M3).crossAppend(Compound.nil)))), null, globals);
        }

        /// <summary>
        /// Starts rule 2 from the empty PairFrame, with segment S1 beginning at the first argument.
        /// </summary>
        public Flowable ExpandTemplateEmpty(Compound exp, Environment env, Globals globals)
        {
            Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            return ExpandTemplateSegments(exp, exp, frame, env, globals);
        }

        /// <summary>
        /// Segment scan for S1; resumption uses label 7.
        /// </summary>
        public Flowable ExpandTemplateSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            Flowable flow = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);

            cframe = cframe.addBinding(new Binding(SymbolRegistry.S1, seg));
            while (exp != Compound.nil)
            {
                if ((flow = this.ExpandTemplateItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return flow.interleave(new GenericPromise(this, 7, exp, iseg, frame, env, globals));
                }
                exp = exp.cdr as Compound;
                seg.setEnd(exp);
            }
            return this.ExpandTemplateItems(exp, cframe, env, globals);
        }

        /// <summary>
        /// The element after S1 must be a VariableMarker form; label 6 binds S2 to the elements
        /// that follow it.
        /// </summary>
        public Flowable ExpandTemplateItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return this.ExpandTemplateElement(exp.car as Sexp, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
            }
            return KStream.theEmptyStream;
        }

        public Flowable ExpandTemplateRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindTemplateRemainder(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S2 covers everything from exp to the end and always extends the frame.
        /// </summary>
        public Flowable BindTemplateRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            SegmentAtom seg = new SegmentAtom(exp, Compound.nil);

            return cframe = cframe.addBinding(new Binding(SymbolRegistry.S2, seg));
        }

        /// <summary>
        /// The VariableMarker form's operands are matched by a nested segment scan for V1.
        /// </summary>
        public Flowable ExpandTemplateElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VariableMarker)) != null)
            {
                return this.ExpandTemplateElements(((Compound)exp).cdr as Compound, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ExpandTemplateElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.ExpandTemplateSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Segment scan for V1 inside the VariableMarker operands; resumption uses label 5.
        /// </summary>
        public Flowable ExpandTemplateSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            Flowable flow = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);

            cframe = cframe.addBinding(new Binding(SymbolRegistry.V1, seg));
            while (exp != Compound.nil)
            {
                if ((flow = this.ExpandTemplateList(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return flow.interleave(new GenericPromise(this, 5, exp, iseg, frame, env, globals));
                }
                exp = exp.cdr as Compound;
                seg.setEnd(exp);
            }
            return this.ExpandTemplateList(exp, cframe, env, globals);
        }

        /// <summary>
        /// The element after V1 must be a one-operand VarMarker form; label 4 sends the operands
        /// after it to the V2 scan.
        /// </summary>
        public Flowable ExpandTemplateList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return this.ExpandHeadElement(exp.car as Sexp, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
            }
            return KStream.theEmptyStream;
        }

        public Flowable ExpandTemplateTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.ExpandTemplateTailSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Segment scan for V2; resumption uses label 3.
        /// </summary>
        public Flowable ExpandTemplateTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            Flowable flow = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);

            cframe = cframe.addBinding(new Binding(SymbolRegistry.V2, seg));
            while (exp != Compound.nil)
            {
                if ((flow = this.ExpandLastTemplate(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return flow.interleave(new GenericPromise(this, 3, exp, iseg, frame, env, globals));
                }
                exp = exp.cdr as Compound;
                seg.setEnd(exp);
            }
            return this.ExpandLastTemplate(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only on a one-element list, so V2 takes all remaining operands but the last.
        /// Example: operands (p (Var n) q r (Str)) give V1 = (p), Name = n, V2 = (q r).
        /// </summary>
        public Flowable ExpandLastTemplate(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return this.ExpandLastElement(exp.car as Sexp, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The final operand must be a StringMarker form.
        /// </summary>
        public Flowable ExpandLastElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.StringMarker)) != null)
            {
                return this.FinishLastElement(((Compound)exp).cdr as Compound, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// That StringMarker form must have no operands of its own.
        /// </summary>
        public Flowable FinishLastElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The VarMarker form's operands go to BindHeadElement.
        /// </summary>
        public Flowable ExpandHeadElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VarMarker)) != null)
            {
                return this.BindHeadElement(((Compound)exp).cdr as Compound, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one operand is bound to Name; zero or two or more give the empty stream.
        /// </summary>
        public Flowable BindHeadElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return cframe = cframe.addBinding(new Binding(SymbolRegistry.Name, exp.car));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Rebuilds a VariableListMarker form over S1, then a VariableMarker form containing V1, a
        /// VarMarker form, V2 and a StringMarker application, then S2. The VarMarker form now holds
        /// Name followed by an InitValueMarker application, and that added operand is the only
        /// change from the matched shape.
        /// </summary>
        public Flowable BuildHeadExpansion(Environment env, Globals globals)
        {
            Flowable variableList = env.lookupVariable(SymbolRegistry.VariableListMarker);
            Flowable s1 = env.lookupVariable(SymbolRegistry.S1);
            Flowable variableMarker = env.lookupVariable(SymbolRegistry.VariableMarker);
            Flowable v1 = env.lookupVariable(SymbolRegistry.V1);
            Flowable varMarker = env.lookupVariable(SymbolRegistry.VarMarker);
            Flowable name = env.lookupVariable(SymbolRegistry.Name);
            Flowable initValueMarker = env.lookupVariable(SymbolRegistry.InitValueMarker);
            // CompoundCache.InitValueArguments is built on first use and reused by later calls
            // through the static cache.
            return variableList.apply(s1.crossAppend(variableMarker.apply(v1.crossAppend(varMarker.apply(name.crossCons(initValueMarker.apply(CompoundCache.InitValueArguments = CompoundCache.InitValueArguments ?? new Compound(CompoundCache.InitValueArgument, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.V2).crossAppend(env.lookupVariable(SymbolRegistry.StringMarker).apply(Compound.nil, null, globals).crossCons(Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.S2).crossAppend(Compound.nil))), null, globals);
        }

        /// <summary>
        /// The first argument is bound to X; an empty argument list fails at once.
        /// </summary>
        public Flowable ExpandPairAnchor(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.X, exp.car as Sexp));
                exp = exp.cdr as Compound;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // The second argument must also be the last, so three or more arguments fail.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return this.ExpandPairOperand(exp.car as Sexp, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The second argument must be a MinusMarker form.
        /// </summary>
        public Flowable ExpandPairOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MinusMarker)) != null)
            {
                return this.BindPairOperand(((Compound)exp).cdr as Compound, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The MinusMarker form must have exactly one operand, which is bound to Y.
        /// </summary>
        public Flowable BindPairOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return cframe = cframe.addBinding(new Binding(SymbolRegistry.Y, exp.car as Sexp));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Builds a MinusMarker application over X and Y. Example: args (a (Minus b)) give
        /// MinusMarker applied to (a b).
        /// </summary>
        public Flowable BuildPairExpansion(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.MinusMarker).apply(env.lookupVariable(SymbolRegistry.X).crossCons(env.lookupVariable(SymbolRegistry.Y).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// X and Y take the first two arguments; fewer than two fail before any segment scan.
        /// </summary>
        public Flowable ExpandFramePair(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.X, exp.car as Sexp));
                exp = exp.cdr as Compound;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Y, exp.car as Sexp));
                exp = exp.cdr as Compound;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.ExpandFrameSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Segment scan for Rest; resumption uses label 0. Example: for (a b c d), the scan starts
        /// at (c d) and fails because more than one element remains, then succeeds at (d) with Rest
        /// = (c).
        /// </summary>
        public Flowable ExpandFrameSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            Flowable flow = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);

            cframe = cframe.addBinding(new Binding(SymbolRegistry.Rest, seg));
            while (exp != Compound.nil)
            {
                if ((flow = this.ExpandFrameItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return flow.interleave(new GenericPromise(this, 0, exp, iseg, frame, env, globals));
                }
                exp = exp.cdr as Compound;
                seg.setEnd(exp);
            }
            return this.ExpandFrameItem(exp, cframe, env, globals);
        }

        /// <summary>
        /// Z is bound only when exactly one element is left, so at most one Rest split succeeds.
        /// </summary>
        public Flowable ExpandFrameItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return cframe = cframe.addBinding(new Binding(SymbolRegistry.Z, exp.car));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Builds nested PlusMarker applications: the inner one over X, Y and Rest, the outer one
        /// over the inner result and Z. Example: (a b c d) give an inner application over a, b, c
        /// and an outer one over that and d.
        /// </summary>
        public Flowable BuildFrameExpansion(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.PlusMarker).apply(env.lookupVariable(SymbolRegistry.PlusMarker).apply(env.lookupVariable(SymbolRegistry.X).crossCons(env.lookupVariable(SymbolRegistry.Y).crossCons(env.lookupVariable(SymbolRegistry.Rest).crossAppend(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Z).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// State layouts by label: promise labels 12, 10, 7, 5, 3 and 0 carry exp, iseg, saved
        /// frame, env and globals, and resume from exp.cdr. Labels 11, 9, 6 and 4 carry tail, env
        /// and globals, with the frame in arg. Build labels 13, 8, 2 and 1 carry only globals.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable flowResult = null;
            switch (label)
            {
                case 13:
                    // Uses the closure's own env rather than state; the adjoined environment goes
                    // through the static InternalFunction.addjoinresult before it is passed to the
                    // builder.
                    InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
                    flowResult = this.BuildExpansionResult(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 12:
                    // Resumes the M1 scan one element past the previous split, from the frame
                    // saved before M1 was bound.
                    flowResult = this.ExpandSegmentsInFrame(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 11:
                    flowResult = this.ExpandInFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 10:
                    flowResult = this.ExpandSegmentsWithin(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 9:
                    flowResult = this.BindRemainder((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 8:
                    InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
                    flowResult = this.BuildHeadExpansion(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 7:
                    flowResult = this.ExpandTemplateSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 6:
                    flowResult = this.ExpandTemplateRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 5:
                    flowResult = this.ExpandTemplateSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 4:
                    flowResult = this.ExpandTemplateTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 3:
                    flowResult = this.ExpandTemplateTailSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 2:
                    InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
                    flowResult = this.BuildPairExpansion(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
                    flowResult = this.BuildFrameExpansion(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 0:
                    flowResult = this.ExpandFrameSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
            }
            return flowResult;
        }

        /// <summary>
        /// The copy keeps closureid, so it runs the same rule against the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ExpansionClosure(this.closureid, env, null);
        }
	}
}
