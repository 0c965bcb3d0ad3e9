/*
 * Rewrites one matched expression into a new call tree for the evaluator. MakeSingleBinding puts
 * the input form under Symbols.Expression in a new frame, and EvaluateClauses reads it back and
 * tries two patterns in turn: a CallRef form, then an EqualsRef form whose first operand is a
 * CallRef on a DotRef whose member is an IdRef of RangeName. Each matcher checks one functor or
 * list shape, may add bindings such as Worksheet, Stat or Params to the frame, and hands the rest
 * of the list to a flatmap continuation; a failed step yields the empty stream. The first
 * successful frame is adjoined to the environment, and its bindings feed runtime functions looked
 * up by symbol to build the result. Compound.nil is returned when neither pattern holds.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq
{
    public partial class ExpressionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Accepts only a one-element list. For (x) it returns a frame binding Symbols.Expression
        /// to x. For nil or (x y ...) it returns the empty stream. The frame itself is returned as
        /// the Flowable, the same way the matchers below return their frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts from the shared empty frame, so the result holds only the Expression binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // True only when exp is not nil and its cdr is nil, which means exactly one element.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Expression, (Flowable) exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Entry point for the body. All the work is done by EvaluateClauses with the same
        /// environment and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateClauses(env,globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Expression is expected to be bound, as MakeSingleBinding does. getHead takes the
            // first value of that binding, which is the form the two patterns are matched against.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp funObj = env.lookupVariable(Symbols.Expression).getHead();

            // Holds the stream from whichever matcher ran last. Its head is cast to Frame when a
            // match succeeds.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;

            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A match counts as successful when the stream is anything other than the shared empty
            // stream. The test compares by reference.
            bool matched = (tmp = this.MatchLeadingOperand(funObj, cframe, env, globals)) != KStream.theEmptyStream;

            if (matched)
            {
                // Only the first frame of the match stream is used. Any other frames that flatmap
                // produced are ignored.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable valinarray = env.lookupVariable(Symbols.Valinarray);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(Symbols.Dot);
                // ArrowRes is applied to a one-element list holding the Worksheet binding. The
                // same call shape, with null as the second argument, is used for every apply in
                // this method.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable worksheetArrow = env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Worksheet).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable id = env.lookupVariable(Symbols.Id);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound rangeNameArgs;

                // The one-element argument list (RangeName) is built on first use and stored in
                // OfficeSymbolTable.CompoundCache21. Later calls, including the second branch,
                // reuse the same list object.
                if (OfficeSymbolTable.CompoundCache21 != null) 
                    rangeNameArgs = OfficeSymbolTable.CompoundCache21; 
                else {
                    rangeNameArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(OfficeSymbolTable.RangeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    OfficeSymbolTable.CompoundCache21 = rangeNameArgs;
                }
                // Builds (Valinarray (Dot W (Id RangeName)) P), where W is ArrowRes of Worksheet.
                // P is ArrowRes of Params, added with crossAppend onto nil rather than consed as
                // one element, so it forms the tail after the Dot call.
                return valinarray.apply(dot.apply(worksheetArrow.crossCons(id.apply(rangeNameArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Params).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            // Reached only when the first pattern failed, because the first branch always returns.
            // cframe is passed again as the starting frame.
            matched = (tmp = this.TryMatchOperands(funObj, cframe, env, globals)) != KStream.theEmptyStream;

            if (matched)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmp.getHead());
                // assign wraps the whole result. dot and innerDot below resolve the same Dot
                // symbol for the outer and inner member accesses.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable assign = env.lookupVariable(Symbols.Assign);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env.lookupVariable(Symbols.Dot);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable valinarray = env.lookupVariable(Symbols.Valinarray);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerDot = env.lookupVariable(Symbols.Dot);
                // The Worksheet binding here comes from MatchPairOperands in the EqualsRef
                // pattern.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable worksheetArrow = env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Worksheet).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable id = env.lookupVariable(Symbols.Id);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound rangeNameArgs;

                // The cache check is the same as in the first branch: whichever branch runs first
                // creates CompoundCache21.
                if (OfficeSymbolTable.CompoundCache21 != null) 
                    rangeNameArgs = OfficeSymbolTable.CompoundCache21; 
                else {
                    rangeNameArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(OfficeSymbolTable.RangeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    OfficeSymbolTable.CompoundCache21 = rangeNameArgs;
                }
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound valueNameArgs;

                // A second lazily built and reused argument list, (ValueName), kept in
                // CompoundCache30.
                if (OfficeSymbolTable.CompoundCache30 != null) 
                    valueNameArgs = OfficeSymbolTable.CompoundCache30; 
                else {
                    valueNameArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(OfficeSymbolTable.ValueName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    OfficeSymbolTable.CompoundCache30 = valueNameArgs;
                }
                // Builds (Assign (Dot (Valinarray (Dot W (Id RangeName)) P) (Id ValueName)) V).
                // The inner part matches the first branch's result. V is ArrowRes applied to the
                // Value binding.
                return assign.apply(dot.apply(valinarray.apply(innerDot.apply(worksheetArrow.crossCons(id.apply(rangeNameArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Params).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.Id).apply(valueNameArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ArrowRes).apply(env.lookupVariable(Symbols.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else
            {
                // When no pattern matches, the result is Compound.nil rather than the empty stream
                // the matchers use for failure.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }

        /// <summary>
        /// Pattern head for the second clause. The form must have the EqualsRef functor, and then
        /// its operand list is matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryMatchOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null result means the functor did not match. A non-null result replaces exp and is
            // used as a compound whose cdr is the operand list.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EqualsRef)) != null)
            {
                return this.MatchRestOfOperands((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs at least one operand. The first operand must pass MatchFirstOperand. For each
        /// frame that produces, continuation 27 receives the remaining operands with env and
        /// globals, and flatmap joins the resulting streams.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestOfOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.MatchFirstOperand(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 27, new object[] {
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,
                        env,
                        globals}));
            }
            // An EqualsRef form with no operands fails here.
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same one-element check as MakeSingleBinding, but it adds Symbols.Value to the given
        /// cframe instead of a new frame. Example: (v) gives cframe plus Value = v, while (v w) or
        /// nil gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Value, (Flowable) exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        
        /// <summary>
        /// The first operand of the EqualsRef form must itself be a CallRef form. Its operands go
        /// to MatchRemainingOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallRef)) != null)
            {
                return this.MatchRemainingOperands((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The CallRef form needs at least one operand. The first must be a DotRef form, checked by
        /// MatchTwoOperands, and the rest are handled per frame by continuation 26.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.MatchTwoOperands(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 26, new object[] {
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,
                        env,
                        globals}));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first element with MatchSegmentBody. Continuation 25 receives the remainder
        /// for each resulting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.MatchSegmentBody(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 25, new object[] {
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,
                        env,
                        globals}));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Passes the list as both the segment start and the whole expression, so BindSegment2
        /// captures all of it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindSegment2(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds Stat to a SegmentAtom over the entire list, including an empty one. This step
            // therefore always succeeds and returns the extended frame.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Stat, (Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// The element must be a ParamListRef form. Its operands are all bound as Params by
        /// MatchSegmentTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParamListRef)) != null)
            {
                return this.MatchSegmentTail((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Captures the whole operand list, with no length check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindTailSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds Params to a SegmentAtom over the list. ArrowRes of Params in EvaluateClauses
            // reads this binding when building the result.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Params, (Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// The CallRef target must be a DotRef form. Its operands must be exactly a receiver and a
        /// member, which MatchPairOperands checks.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotRef)) != null)
            {
                return this.MatchPairOperands((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly two operands. Example: for (w m), Worksheet is bound to w and m goes to
        /// MatchTrailingOperand. Both () and (w m n) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool isEnd = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;

            if (!isEnd)
            {
                // Worksheet is bound before the second operand is checked. If that later check
                // fails, the empty stream is returned and this frame is not passed on.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Worksheet, (Flowable) exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            // After dropping the receiver, exactly one element must remain.
            isEnd = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);

            if (!isEnd)
            {
                return this.MatchTrailingOperand(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The member of the DotRef must be an IdRef form. Its operands are then checked by
        /// CheckEndOfOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdRef)) != null)
            {
                return this.CheckEndOfOperands((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only when the IdRef operands are exactly (RangeName), compared with equalp. It
        /// adds no binding and returns cframe unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEndOfOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Fails for an empty list, a list longer than one element, or a single element not
            // equal to OfficeSymbolTable.RangeName.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (((exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.car.equalp(OfficeSymbolTable.RangeName))))))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Pattern head for the first clause. The form must have the CallRef functor, and its
        /// operands go to MatchLeadingRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallRef)) != null)
            {
                return this.MatchLeadingRest((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs at least one operand. The first goes through EvaluateBindingForm, and the rest are
        /// passed per frame to continuation 24.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.EvaluateBindingForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 24, new object[] {
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,
                        env,
                        globals}));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first element with MatchEllipsisOperand. Continuation 23 receives the
        /// remainder for each resulting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.MatchEllipsisOperand(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[] {
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,
                        env,
                        globals}));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Passes the list twice, so BindEllipsisSegment captures the whole list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindEllipsisSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEllipsisSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds Stat to a SegmentAtom over the entire list, including an empty one, so this
            // step never fails.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Stat, (Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// The element must be a ParamListRef form, and its operands are captured by
        /// MatchEllipsisTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParamListRef)) != null)
            {
                return this.MatchEllipsisTail((exp as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Captures the whole operand list without checking its length.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindEllipsisTail(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEllipsisTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds Params to a SegmentAtom over the list and always returns the extended frame.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Params, (Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
    }
}
