/*
 * Implements four pattern-matching procedures in one closure type, and the closure id given at
 * construction decides in apply which one runs. Each procedure accepts exactly one argument and
 * binds it in a fresh frame. It then adjoins that frame to the closure's environment and tests the
 * bound value against literal keywords or functor shapes, turning the interleaved stream of
 * alternatives into Globals.TRUE or Globals.FALSE. Deferred alternatives and per-element
 * continuations are GenericPromise and GenericInternalFunction objects carrying a numeric label
 * and a state array, and call dispatches on those labels to resume the right step. The exp
 * argument of apply picks the result mode: EndMarker asks for a stream mapped over the matching
 * frames, while any other value uses only the first frame and also serves as the fallback result
 * when the arguments do not match.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    
	
	/// <summary>
	/// Its only own field is closureid; the env used throughout the matchers is the one handed to
	/// the ClosureAtom base constructor.
	/// </summary>
	[System.Serializable()]
	public  class PatternMatchClosure : ClosureAtom
	{

        /// <summary>
        /// Entry step for closure id 3. The guard passes only for a list of exactly one element:
        /// nil fails, and so does any list with a second cell. For (x), x is bound to
        /// ExpressionVariable in a new frame built on PairFrame.nil and matching continues; for ()
        /// or (x y) the empty stream comes back and no binding is made.
        /// </summary>
        public Flowable MatchFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return ContinueMatchWithFrame(BindArgumentFrame(exp.car, frame, env, globals), env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Turns the one-binding frame into the pipeline result. matchresult must be a Frame, which
        /// BindArgumentFrame guarantees, because it is cast and adjoined to env so the test can
        /// look up the bound variable. The test's answer is mapped back to the frame: empty stays
        /// empty, a single non-FALSE value yields the frame itself, a single FALSE yields empty,
        /// and a longer stream is flatmapped through label 22.
        /// </summary>
        public Flowable ContinueMatchWithFrame(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable retval;
            // An empty match returns before the environment is touched, so the cast below never
            // receives the empty stream.
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            retval = null;
            retval = TestRemainingArguments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if (retval == KStream.theEmptyStream)
            {
                retval = KStream.theEmptyStream;
            }
            else
            {
                if (retval.isSingletonStream())
                {
                    // Reference comparison with the FALSE singleton: any other single value counts
                    // as success, not only TRUE.
                    if (retval != Globals.FALSE)
                    {
                        retval = matchresult;
                    }
                    else
                    {
                        retval = KStream.theEmptyStream;
                    }
                }
                else
                {
                    // State slot 0 carries the frame so that label 22 in call can return it once
                    // for each element that is not FALSE.
                    retval = retval.flatmap((InternalFunction)new GenericInternalFunction(this, 22, new object[]{matchresult}));
                }
            }
            return retval;
        }
        /// <summary>
        /// Two-stage test. The function bound to PredicateFunction is applied to a one-element list
        /// holding the ExpressionVariable value, built with crossCons onto Compound.nil. Only when
        /// the head of that result is not FALSE does CheckAllMatched run, so a FALSE from the
        /// predicate skips the literal comparison entirely.
        /// </summary>
        public Flowable TestRemainingArguments(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.PredicateFunction).apply(env.lookupVariable(SymbolCatalog.ExpressionVariable).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE?Globals.FALSE:CheckAllMatched(env, globals);
        }
        /// <summary>
        /// Returns the frame produced by addBinding rather than the original parameter, so the
        /// caller receives the frame that actually contains ExpressionVariable.
        /// </summary>
        public Flowable BindArgumentFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ExpressionVariable, exp));
            return cframe;
        }
        /// <summary>
        /// Reads the head of the ExpressionVariable value and asks whether it equals any of the
        /// three literal keywords. Only emptiness of the combined stream matters: anything but the
        /// empty-stream object yields TRUE, the empty stream yields FALSE, and the frames
        /// themselves are discarded.
        /// </summary>
        public Flowable CheckAllMatched(Environment env, Globals globals)
        {
            Sexp first_arg = env.lookupVariable(SymbolCatalog.ExpressionVariable).getHead();
            Flowable foreach_result = null;
            Frame frame = PairFrame.nil;
            if ((foreach_result = InterleaveBindings(first_arg, frame, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            else
            {
                foreach_result = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Builds the alternatives as a chain. LiteralC is tried at once, the promise with label 21
        /// defers LiteralB, and label 21 in turn defers LiteralA through label 20. The state array
        /// holds exp, the entry frame, env and globals in that order, which is the layout call
        /// expects for both labels.
        /// </summary>
        public Flowable InterleaveBindings(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // trail keeps the frame as it was on entry, so every deferred alternative starts from
            // the same frame as the first one.
            Frame trail = cframe;
            Flowable a1 = null;
            a1 = MatchLiteralThird(exp, cframe, env, globals);
            return a1.interleave((Forzable)new GenericPromise(this, 21, new object[]{exp, trail, env, globals}));
        }
        /// <summary>
        /// Success is signalled by returning cframe unchanged and failure by the empty stream; none
        /// of the literal matchers add bindings.
        /// </summary>
        public Flowable MatchLiteralAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp((Sexp)Keywords.LiteralA))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same contract as MatchLiteralAtom, with LiteralB as the required value; it is reached
        /// only through label 21.
        /// </summary>
        public Flowable MatchLiteralSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp((Sexp)Keywords.LiteralB))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// LiteralC version, and the only alternative that InterleaveBindings evaluates before
        /// either promise exists.
        /// </summary>
        public Flowable MatchLiteralThird(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp((Sexp)Keywords.LiteralC))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Final step for closure id 3 once the argument has matched; env and globals are accepted
        /// only so it fits the shape of the other final steps.
        /// </summary>
        public Flowable ReturnTrue(Environment env, Globals globals)
        {
            return Globals.TRUE;
        }
        /// <summary>
        /// Entry step for closure id 2, with the same exactly-one-argument guard as
        /// MatchFirstArgument and the argument bound to ExpressionVariable.
        /// </summary>
        public Flowable MatchSecondArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return ContinueSecondMatch(BindSecondArgument(exp.car, frame, env, globals), env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Mirrors ContinueMatchWithFrame, but routes multi-element test results through label 18.
        /// </summary>
        public Flowable ContinueSecondMatch(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable retval;
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            retval = null;
            retval = TestSecondRemaining(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if (retval == KStream.theEmptyStream)
            {
                retval = KStream.theEmptyStream;
            }
            else
            {
                if (retval.isSingletonStream())
                {
                    if (retval != Globals.FALSE)
                    {
                        retval = matchresult;
                    }
                    else
                    {
                        retval = KStream.theEmptyStream;
                    }
                }
                else
                {
                    retval = retval.flatmap((InternalFunction)new GenericInternalFunction(this, 18, new object[]{matchresult}));
                }
            }
            return retval;
        }
        /// <summary>
        /// Unlike TestRemainingArguments, the predicate's result is returned as is, without taking
        /// its head. A multi-element result therefore reaches the flatmap branch of
        /// ContinueSecondMatch, and each element is judged separately.
        /// </summary>
        public Flowable TestSecondRemaining(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.PredicateFunction).apply(env.lookupVariable(SymbolCatalog.ExpressionVariable).crossCons(Compound.nil), null, globals);
        }
        public Flowable BindSecondArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ExpressionVariable, exp));
            return cframe;
        }
        /// <summary>
        /// Final step for closure id 2, run after the argument frame has been adjoined to the
        /// environment.
        /// </summary>
        public Flowable CheckTailPattern(Environment env, Globals globals)
        {
            return CheckTailMatchResult(env, globals);
        }
        /// <summary>
        /// Applies the function bound to ConditionFunction to the two-element list (expression
        /// value, environment value), built by nesting crossCons, and takes the head of its result.
        /// For TRUE that head must take one of five shapes: an ArgumentsFunctor form whose single
        /// argument is FunctorArgumentAlt or FunctorArgument, or one of LiteralC, LiteralB and
        /// LiteralA.
        /// </summary>
        public Flowable CheckTailMatchResult(Environment env, Globals globals)
        {
            Sexp first_arg = env.lookupVariable(SymbolCatalog.ConditionFunction).apply(env.lookupVariable(SymbolCatalog.ExpressionVariable).crossCons(env.lookupVariable(SymbolCatalog.EnvironmentVariable).crossCons(Compound.nil)), null, globals).getHead();
            Flowable foreach_result = null;
            Frame frame = PairFrame.nil;
            if ((foreach_result = InterleaveTailBindings(first_arg, frame, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            else
            {
                foreach_result = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Starts the five-way chain with the FunctorArgumentAlt form. Label 17 defers the
        /// FunctorArgument form, and labels 16, 15 and 14 then defer LiteralC, LiteralB and
        /// LiteralA in that order.
        /// </summary>
        public Flowable InterleaveTailBindings(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame trail = cframe;
            Flowable a1 = null;
            a1 = MatchFunctorHeadAlt(exp, cframe, env, globals);
            return a1.interleave((Forzable)new GenericPromise(this, 17, new object[]{exp, trail, env, globals}));
        }
        /// <summary>
        /// Last alternative of the tail chain, reached through label 14.
        /// </summary>
        public Flowable MatchTailLiteralA(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp((Sexp)Keywords.LiteralA))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchTailLiteralB(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp((Sexp)Keywords.LiteralB))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchTailLiteralC(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp((Sexp)Keywords.LiteralC))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Gives label 17 a single method to call for the FunctorArgument alternative.
        /// </summary>
        public Flowable DispatchTailMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchFunctorHead(exp, cframe, env, globals);
        }
        /// <summary>
        /// WfeHelper.wfeFunctorCheckExpression decides whether exp is a form headed by
        /// ArgumentsFunctor, and a null result means no match. On success the result is cast to
        /// Compound, so the helper must return a compound whenever it returns non-null. Only its
        /// cdr, the elements after the first, is passed on.
        /// </summary>
        public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ArgumentsFunctor)) != null)
            {
                return MatchFunctorTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly one remaining element, and it must equal FunctorArgument. Example: for
        /// the tail (FunctorArgument) the guard sees a non-nil list whose cdr is nil and whose car
        /// matches, so cframe is returned; () or (FunctorArgument x) both yield the empty stream.
        /// </summary>
        public Flowable MatchFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)Keywords.FunctorArgument)))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same head check as MatchFunctorHead, but the tail goes to the FunctorArgumentAlt test.
        /// </summary>
        public Flowable MatchFunctorHeadAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ArgumentsFunctor)) != null)
            {
                return MatchFunctorTailAlt(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same one-element rule as MatchFunctorTail, with FunctorArgumentAlt as the required
        /// element.
        /// </summary>
        public Flowable MatchFunctorTailAlt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)Keywords.FunctorArgumentAlt)))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry step for closure id 1. Unlike ids 3 and 2, the single argument is bound to
        /// ContinueExpressionVariable, which CheckThirdMatchResult reads back.
        /// </summary>
        public Flowable MatchThirdArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return ContinueThirdMatch(BindThirdArgument(exp.car, frame, env, globals), env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same frame-to-result mapping as the other Continue methods, with label 12 filtering
        /// multi-element results.
        /// </summary>
        public Flowable ContinueThirdMatch(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable retval;
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            retval = null;
            retval = CheckThirdRemaining(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if (retval == KStream.theEmptyStream)
            {
                retval = KStream.theEmptyStream;
            }
            else
            {
                if (retval.isSingletonStream())
                {
                    if (retval != Globals.FALSE)
                    {
                        retval = matchresult;
                    }
                    else
                    {
                        retval = KStream.theEmptyStream;
                    }
                }
                else
                {
                    retval = retval.flatmap((InternalFunction)new GenericInternalFunction(this, 12, new object[]{matchresult}));
                }
            }
            return retval;
        }
        /// <summary>
        /// No predicate runs in this pipeline; the remaining test is only the shape check in
        /// CheckThirdMatchResult.
        /// </summary>
        public Flowable CheckThirdRemaining(Environment env, Globals globals)
        {
            return CheckThirdMatchResult(env, globals);
        }
        /// <summary>
        /// The variable bound here must be the one CheckThirdMatchResult looks up; changing one
        /// without the other makes the lookup read a different binding.
        /// </summary>
        public Flowable BindThirdArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ContinueExpressionVariable, exp));
            return cframe;
        }
        /// <summary>
        /// TRUE when the head of the bound value is an ArgumentsFunctor form whose only argument is
        /// FunctorArgumentAlt or FunctorArgument. No literal keywords are tried in this pipeline.
        /// </summary>
        public Flowable CheckThirdMatchResult(Environment env, Globals globals)
        {
            Sexp first_arg = env.lookupVariable(SymbolCatalog.ContinueExpressionVariable).getHead();
            Flowable foreach_result = null;
            Frame frame = PairFrame.nil;
            if ((foreach_result = InterleaveThirdBindings(first_arg, frame, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            else
            {
                foreach_result = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Only two alternatives: the FunctorArgumentAlt form at once, and the FunctorArgument form
        /// deferred through label 11. Label 11 returns its result without a further interleave,
        /// which ends the chain.
        /// </summary>
        public Flowable InterleaveThirdBindings(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame trail = cframe;
            Flowable a1 = null;
            a1 = MatchThirdFunctorHeadAlt(exp, cframe, env, globals);
            return a1.interleave((Forzable)new GenericPromise(this, 11, new object[]{exp, trail, env, globals}));
        }
        /// <summary>
        /// Gives label 11 a single method to call for the FunctorArgument alternative.
        /// </summary>
        public Flowable DispatchThirdMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchThirdFunctorHead(exp, cframe, env, globals);
        }
        public Flowable MatchThirdFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ArgumentsFunctor)) != null)
            {
                return MatchThirdFunctorTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchThirdFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)Keywords.FunctorArgument)))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchThirdFunctorHeadAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ArgumentsFunctor)) != null)
            {
                return MatchThirdFunctorTailAlt(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchThirdFunctorTailAlt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)Keywords.FunctorArgumentAlt)))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Final step for closure id 1. The shape test has already run inside ContinueThirdMatch,
        /// so reaching this point means the argument passed it.
        /// </summary>
        public Flowable ReturnTrueThird(Environment env, Globals globals)
        {
            return Globals.TRUE;
        }
        /// <summary>
        /// Entry step for closure id 0; like id 1, its single argument is bound to
        /// ContinueExpressionVariable.
        /// </summary>
        public Flowable MatchFourthArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return ContinueFourthMatch(BindFourthArgument(exp.car, frame, env, globals), env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same frame-to-result mapping as the other Continue methods, with label 9 filtering
        /// multi-element results.
        /// </summary>
        public Flowable ContinueFourthMatch(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable retval;
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            retval = null;
            retval = CheckFourthRemaining(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if (retval == KStream.theEmptyStream)
            {
                retval = KStream.theEmptyStream;
            }
            else
            {
                if (retval.isSingletonStream())
                {
                    if (retval != Globals.FALSE)
                    {
                        retval = matchresult;
                    }
                    else
                    {
                        retval = KStream.theEmptyStream;
                    }
                }
                else
                {
                    retval = retval.flatmap((InternalFunction)new GenericInternalFunction(this, 9, new object[]{matchresult}));
                }
            }
            return retval;
        }
        public Flowable CheckFourthRemaining(Environment env, Globals globals)
        {
            return CheckFourthMatchResult(env, globals);
        }
        public Flowable BindFourthArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // CheckFourthMatchResult, EvaluateSixthPattern and EvaluateConditionTest all read
            // ContinueExpressionVariable back from the environment this frame is adjoined to.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ContinueExpressionVariable, exp));
            return cframe;
        }
        /// <summary>
        /// TRUE when the head of the bound value is either an ArgumentsFunctor form with exactly
        /// one argument of any kind, or a form the helper accepts for SegmentFunctor. The segment
        /// alternative adds a SegmentKey binding to its frame, but only emptiness is tested here,
        /// so that binding is not kept.
        /// </summary>
        public Flowable CheckFourthMatchResult(Environment env, Globals globals)
        {
            Sexp first_arg = env.lookupVariable(SymbolCatalog.ContinueExpressionVariable).getHead();
            Flowable foreach_result = null;
            Frame frame = PairFrame.nil;
            if ((foreach_result = InterleaveFourthBindings(first_arg, frame, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            else
            {
                foreach_result = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// The one-argument ArgumentsFunctor shape is tried first, and label 8 defers the
        /// SegmentFunctor shape.
        /// </summary>
        public Flowable InterleaveFourthBindings(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame trail = cframe;
            Flowable a1 = null;
            a1 = MatchFifthFunctorHead(exp, cframe, env, globals);
            return a1.interleave((Forzable)new GenericPromise(this, 8, new object[]{exp, trail, env, globals}));
        }
        public Flowable DispatchFourthMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchFourthFunctorHead(exp, cframe, env, globals);
        }
        /// <summary>
        /// Any tail after the SegmentFunctor head is accepted, including an empty one, because
        /// MatchFourthFunctorTail has no guard.
        /// </summary>
        public Flowable MatchFourthFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.SegmentFunctor)) != null)
            {
                return MatchFourthFunctorTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchFourthFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BuildSegmentBinding(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds SegmentKey to a SegmentAtom built from the tail and Compound.nil, and returns the
        /// extended frame as the match result.
        /// </summary>
        public Flowable BuildSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.SegmentKey, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable MatchFifthFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ArgumentsFunctor)) != null)
            {
                return MatchFifthFunctorTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Unlike the other functor tails, the single element is not compared with anything: (x)
        /// succeeds for any x, while () and (x y) fail.
        /// </summary>
        public Flowable MatchFifthFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Final step for closure id 0 and the start of a two-stage condition check.
        /// EvaluateSixthPattern yields TRUE or FALSE, and label 7 passes each element to
        /// ReduceConditionalArgument with the same env and globals, carried in state.
        /// </summary>
        public Flowable ApplyFifthBranch(Environment env, Globals globals)
        {
            Flowable b = EvaluateSixthPattern(env, globals);
            return b.flatmap((InternalFunction)new GenericInternalFunction(this, 7, new object[]{env, globals}));
        }
        /// <summary>
        /// Obtains a function from MUtils.the_sexecuting using ExecutingName and the value of
        /// ExpanderVariable. It applies that function to the one-element list holding the
        /// ContinueExpressionVariable value, then tests whether the head of the result is LiteralC,
        /// LiteralB or LiteralA.
        /// </summary>
        public Flowable EvaluateSixthPattern(Environment env, Globals globals)
        {
            Sexp first_arg = MUtils.the_sexecuting(SymbolCatalog.ExecutingName, env.lookupVariable(SymbolCatalog.ExpanderVariable)).apply(env.lookupVariable(SymbolCatalog.ContinueExpressionVariable).crossCons(Compound.nil), null, globals).getHead();
            Flowable foreach_result = null;
            Frame frame = PairFrame.nil;
            if ((foreach_result = InterleaveSixthBindings(first_arg, frame, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            else
            {
                foreach_result = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// LiteralC is tried first, then LiteralB through label 6 and LiteralA through label 5.
        /// </summary>
        public Flowable InterleaveSixthBindings(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame trail = cframe;
            Flowable a1 = null;
            a1 = MatchSixthLiteralC(exp, cframe, env, globals);
            return a1.interleave((Forzable)new GenericPromise(this, 6, new object[]{exp, trail, env, globals}));
        }
        /// <summary>
        /// Last alternative of this chain, reached through label 5; it has the same contract as the
        /// other literal matchers.
        /// </summary>
        public Flowable MatchSixthLiteralA(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp((Sexp)Keywords.LiteralA))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchSixthLiteralB(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp((Sexp)Keywords.LiteralB))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchSixthLiteralC(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp((Sexp)Keywords.LiteralC))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Checks the first stage's answer. A symbolic argument aborts with UnknownErrorException.
        /// A FALSE, compared by reference, runs EvaluateConditionTest and reduces each of its
        /// elements through label 4; any other value is returned unchanged. Example: if
        /// EvaluateSixthPattern found LiteralB it answers TRUE, which is not FALSE, so unless
        /// symbolicP reports it as symbolic it is returned and ConditionFunction is never called.
        /// </summary>
        public Flowable ReduceConditionalArgument(Sexp arg, Environment env, Globals globals)
        {
            if (!(!arg.symbolicP()))
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (!(arg != Globals.FALSE))
            {
                Flowable b = EvaluateConditionTest(env, globals);
                return b.flatmap((InternalFunction)new GenericInternalFunction(this, 4, new object[]{env, globals}));
            }
            return arg;
        }
        /// <summary>
        /// Runs the expander on the continue expression as EvaluateSixthPattern does, then applies
        /// ConditionFunction to a two-element list of the expander's result and the
        /// EnvironmentVariable value. crossCons is called on the expander's result itself rather
        /// than on its head. The head of ConditionFunction's result is then checked against the
        /// same five shapes as in CheckTailMatchResult.
        /// </summary>
        public Flowable EvaluateConditionTest(Environment env, Globals globals)
        {
            Sexp first_arg = env.lookupVariable(SymbolCatalog.ConditionFunction).apply(MUtils.the_sexecuting(SymbolCatalog.ExecutingName, env.lookupVariable(SymbolCatalog.ExpanderVariable)).apply(env.lookupVariable(SymbolCatalog.ContinueExpressionVariable).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.EnvironmentVariable).crossCons(Compound.nil)), null, globals).getHead();
            Flowable foreach_result = null;
            Frame frame = PairFrame.nil;
            if ((foreach_result = InterleaveConditionBindings(first_arg, frame, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            else
            {
                foreach_result = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Chain order: the FunctorArgumentAlt form first, then, through labels 3, 2, 1 and 0, the
        /// FunctorArgument form, LiteralC, LiteralB and LiteralA.
        /// </summary>
        public Flowable InterleaveConditionBindings(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame trail = cframe;
            Flowable a1 = null;
            a1 = MatchConditionFunctorHeadAlt(exp, cframe, env, globals);
            return a1.interleave((Forzable)new GenericPromise(this, 3, new object[]{exp, trail, env, globals}));
        }
        public Flowable MatchConditionLiteralA(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp((Sexp)Keywords.LiteralA))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchConditionLiteralB(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp((Sexp)Keywords.LiteralB))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchConditionLiteralC(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp((Sexp)Keywords.LiteralC))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable DispatchConditionMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchConditionFunctorHead(exp, cframe, env, globals);
        }
        public Flowable MatchConditionFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ArgumentsFunctor)) != null)
            {
                return MatchConditionFunctorTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchConditionFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)Keywords.FunctorArgument)))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchConditionFunctorHeadAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ArgumentsFunctor)) != null)
            {
                return MatchConditionFunctorTailAlt(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchConditionFunctorTailAlt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)Keywords.FunctorArgumentAlt)))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Second-stage reduction with the same symbolic check as ReduceConditionalArgument. Here a
        /// FALSE is final and is returned as FALSE instead of starting another test; anything else
        /// is returned unchanged.
        /// </summary>
        public Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals)
        {
            if (!(!arg.symbolicP()))
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (!(arg != Globals.FALSE))
            {
                return Globals.FALSE;
            }
            return arg;
        }
        /// <summary>
        /// Resume point for every GenericPromise and GenericInternalFunction created in this class,
        /// selected by label. Labels 23, 19, 13 and 10 adjoin one frame from arg and run a
        /// pipeline's final step. Labels 22, 18, 12 and 9 return the frame saved in state[0] for
        /// each non-FALSE arg. Labels 7 and 4 reduce a condition value, and the rest resume a
        /// deferred matcher from state laid out as exp, frame, env, globals. An unlisted label
        /// leaves retval null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retval = null;
            switch (label)
            {
                // env here is the closure's inherited field, not a pipeline parameter.
                // addjoinresult is a static member of InternalFunction that is written just before
                // it is read, so it holds only the most recently adjoined environment.
                case 23:
                    InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    retval = ReturnTrue(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 22:
                    if (arg != Globals.FALSE)
                    {
                        retval = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 21:
                    // Returning directly keeps the chain going: LiteralB's result is merged with a
                    // promise for label 20.
                    return MatchLiteralSecond((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave((Forzable)new GenericPromise(this, 20, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                case 20:
                    retval = MatchLiteralAtom((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 19:
                    InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    retval = CheckTailPattern(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 18:
                    if (arg != Globals.FALSE)
                    {
                        retval = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 17:
                    // Labels 17 to 15 each try one alternative and defer the next under the
                    // following lower label; label 14 ends the chain without interleaving.
                    return DispatchTailMatch((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave((Forzable)new GenericPromise(this, 16, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                case 16:
                    return MatchTailLiteralC((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave((Forzable)new GenericPromise(this, 15, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                case 15:
                    return MatchTailLiteralB((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave((Forzable)new GenericPromise(this, 14, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                case 14:
                    retval = MatchTailLiteralA((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 13:
                    InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    retval = ReturnTrueThird(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 12:
                    if (arg != Globals.FALSE)
                    {
                        retval = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 11:
                    // Label 11 is the last alternative of the third chain, so no further promise
                    // is created.
                    retval = DispatchThirdMatch((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 10:
                    InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    retval = ApplyFifthBranch(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 9:
                    if (arg != Globals.FALSE)
                    {
                        retval = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 8:
                    retval = DispatchFourthMatch((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 7:
                    // arg is one element of EvaluateSixthPattern's result, and state supplies the
                    // env and globals captured by ApplyFifthBranch.
                    retval = ReduceConditionalArgument(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 6:
                    return MatchSixthLiteralB((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave((Forzable)new GenericPromise(this, 5, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                case 5:
                    retval = MatchSixthLiteralA((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 4:
                    retval = ReduceConstantCondition(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 3:
                    // Labels 3 to 0 continue the condition chain started in
                    // InterleaveConditionBindings, with label 0 ending it.
                    return DispatchConditionMatch((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave((Forzable)new GenericPromise(this, 2, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                case 2:
                    return MatchConditionLiteralC((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave((Forzable)new GenericPromise(this, 1, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                case 1:
                    return MatchConditionLiteralB((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave((Forzable)new GenericPromise(this, 0, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
                case 0:
                    retval = MatchConditionLiteralA((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
            }
            return retval;
        }
        /// <summary>
        /// Chooses the pipeline run by apply (3, 2, 1 or 0); getcopy copies it unchanged.
        /// </summary>
        public int closureid = 0;
		
		/// <summary>
		/// globals is not stored; only env is passed to the base, and all the matchers read that
		/// env.
		/// </summary>
		public PatternMatchClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the pipeline chosen by closureid on args. On a match with exp other than EndMarker,
		/// only the first frame (getHead) is adjoined and the final step's single result is
		/// returned. With EndMarker the final step is flatmapped over the match stream through a
		/// label, giving a stream.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retval = null;
            Flowable earg = null;
			// An id outside 0 to 3 matches no case, so earg stays null, neither the match branch
			// nor the fallback branch runs, and null is returned.
			switch (closureid)
			{
				case 3: 
					earg = MatchFirstArgument(args, env, globals);
					if (earg != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.EndMarker)
						{
							retval = ReturnTrue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)earg.getHead()), globals);
						}
						else
						{
							retval = earg.flatmap((InternalFunction)new GenericInternalFunction(this, 23, new object[]{globals}));
						}
					}
					break;
				case 2: 
					earg = MatchSecondArguments(args, env, globals);
					if (earg != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.EndMarker)
						{
							retval = CheckTailPattern(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)earg.getHead()), globals);
						}
						else
						{
							retval = earg.flatmap((InternalFunction)new GenericInternalFunction(this, 19, new object[]{globals}));
						}
					}
					break;
				case 1: 
					earg = MatchThirdArguments(args, env, globals);
					if (earg != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.EndMarker)
						{
							retval = ReturnTrueThird(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)earg.getHead()), globals);
						}
						else
						{
							retval = earg.flatmap((InternalFunction)new GenericInternalFunction(this, 13, new object[]{globals}));
						}
					}
					break;
				case 0: 
					earg = MatchFourthArguments(args, env, globals);
					if (earg != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.EndMarker)
						{
							retval = ApplyFifthBranch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)earg.getHead()), globals);
						}
						else
						{
							retval = earg.flatmap((InternalFunction)new GenericInternalFunction(this, 10, new object[]{globals}));
						}
					}
					break;
			}
			// Fallback when the arguments do not match: EndMarker gives the empty stream, a symbol
			// passed as exp is returned as the result, and any other exp raises
			// OutOfTheLanguageException. Example: calling an id 3 closure with two arguments and a
			// symbol as exp returns that symbol.
			if (earg == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.EndMarker)
				{
					retval = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						retval = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return retval;
		}
        
        /// <summary>
        /// Produces a closure that runs the same pipeline against a different environment; null is
        /// passed for globals because the constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new PatternMatchClosure(closureid, env, null);
        }
	}
}
