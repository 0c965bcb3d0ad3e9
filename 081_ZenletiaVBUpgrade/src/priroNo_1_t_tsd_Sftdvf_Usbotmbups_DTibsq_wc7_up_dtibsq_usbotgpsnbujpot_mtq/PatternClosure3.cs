/*
 * Rewrites one element of an argument list, using one of four rules picked by closureid. Each rule
 * scans the list for a DoWhile form whose only argument is a Not form whose only argument is a
 * two-operand comparison, and it emits a DoWhile form over another comparison operator. The
 * elements before and after the match are kept. Matching runs from the Expand*Segments methods
 * through the Expand*Elements and Match* chains, which build frames binding StOne (elements before
 * the match), ExprOne and ExprTwo (the operands) and StTwo (elements after it); any failed check
 * yields KStream.theEmptyStream. Later matches come lazily from flatmap and interleave callbacks
 * that re-enter call with a numeric label and an object[] of saved arguments. apply then expands
 * the first frame with a Build*Expansion method or, when exp is CallXOperator, expands every
 * frame.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    /// <summary>
    /// Rules by closureid: 3 matches Not over GreaterEqualOp and emits LessOp; 2 matches Not over
    /// NotEqualOp and emits EqualOp; 1 matches Not over AssignmentOp and emits NotEqualOp; 0
    /// matches Not over LessOp and emits GreaterEqualOp. Each rule has its own copy of the matcher
    /// chain and its own three labels in call.
    /// </summary>
    [System.Serializable()]
    public class PatternClosure3 : ClosureAtom
    {
        /// <summary>
        /// Set by the constructor and passed on by getcopy, and apply switches on it. A value
        /// outside 0–3 computes no frames, so apply returns null.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Only cid is kept here. env goes to the ClosureAtom base, where apply and call read it as
        /// the environment that matched frames are adjoined to, and globals is not stored.
        /// </summary>
        public PatternClosure3(int cid, Environment env, Globals globals)
            : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// args is the list that is scanned, and exp selects the mode: CallXOperator expands every
        /// matching frame through flatmap, anything else expands only the first. Example with
        /// closureid 3 and args (p (DoWhile (Not (GreaterEqualOp a b))) q): the frame binds StOne
        /// to (p), ExprOne to a, ExprTwo to b and StTwo to (q). Do's value is then applied to a
        /// list built from p, the DoWhile result over LessOp of (a b), and q.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable frames = null;
            bool _tempBoolean1;
            object[] state;
            // The four cases run the same steps with their own matcher, builder and label: compute
            // the frames, expand them if there are any, and leave the no-match case to the block
            // after the switch.
            switch (this.closureid)
            {
                case 3:
                    // Expanding only computes the frames at the first matching position; later
                    // positions wait inside a promise in the returned stream.
                    frames = ExpandHeadSegments(args, env, globals);
                    // The test compares by reference with KStream.theEmptyStream, the object that
                    // every matcher here returns on failure.
                    _tempBoolean1 = (object)frames == (object)KStream.theEmptyStream;
                    if (!_tempBoolean1)
                    {
                        _tempBoolean1 = (object)exp == (object)TransformationSymbols.CallXOperator;
                        if (!_tempBoolean1)
                        {
                            // Only the head frame is used. adjoin layers its bindings onto env so
                            // that BuildHeadExpansion can look up StOne, ExprOne, ExprTwo and
                            // StTwo alongside the operator symbols.
                            retval = BuildHeadExpansion(env.adjoin(((Frame)(object)frames.getHead())), globals);
                        }
                        else
                        {
                            Flowable _this = frames;
                            PatternClosure3 next = this;
                            // Label 11 sends each frame back into call, which adjoins it and runs
                            // BuildHeadExpansion. Only globals is saved because call reads env
                            // from the instance.
                            int label = 11;
                            state = new object[1];
                            state[0] = globals;
                            retval = _this.flatmap(new GenericInternalFunction(next, label, state));
                        }
                    }
                    break;
                case 2:
                    // Same steps as case 3, with the NotEqualOp matcher and EqualOp builder.
                    frames = ExpandTailSegments(args, env, globals);
                    _tempBoolean1 = (object)frames == (object)KStream.theEmptyStream;
                    if (!_tempBoolean1)
                    {
                        _tempBoolean1 = (object)exp == (object)TransformationSymbols.CallXOperator;
                        if (!_tempBoolean1)
                        {
                            // First frame only, adjoined to env for BuildTailExpansion.
                            retval = BuildTailExpansion(env.adjoin(((Frame)(object)frames.getHead())), globals);
                        }
                        else
                        {
                            Flowable _this2 = frames;
                            PatternClosure3 next2 = this;
                            // Label 8 in call builds the tail expansion for each frame.
                            int label2 = 8;
                            state = new object[1];
                            state[0] = globals;
                            retval = _this2.flatmap(new GenericInternalFunction(next2, label2, state));
                        }
                    }
                    break;
                case 1:
                    // Same steps with the AssignmentOp matcher and NotEqualOp builder.
                    frames = ExpandMiddleSegments(args, env, globals);
                    _tempBoolean1 = (object)frames == (object)KStream.theEmptyStream;
                    if (!_tempBoolean1)
                    {
                        _tempBoolean1 = (object)exp == (object)TransformationSymbols.CallXOperator;
                        if (!_tempBoolean1)
                        {
                            // First frame only, adjoined to env for BuildMiddleExpansion.
                            retval = BuildMiddleExpansion(env.adjoin(((Frame)(object)frames.getHead())), globals);
                        }
                        else
                        {
                            Flowable _this3 = frames;
                            PatternClosure3 next3 = this;
                            // Label 5 in call builds the middle expansion for each frame.
                            int label3 = 5;
                            state = new object[1];
                            state[0] = globals;
                            retval = _this3.flatmap(new GenericInternalFunction(next3, label3, state));
                        }
                    }
                    break;
                case 0:
                    // Same steps with the LessOp matcher and GreaterEqualOp builder.
                    frames = ExpandLeadSegments(args, env, globals);
                    _tempBoolean1 = (object)frames == (object)KStream.theEmptyStream;
                    if (!_tempBoolean1)
                    {
                        _tempBoolean1 = (object)exp == (object)TransformationSymbols.CallXOperator;
                        if (!_tempBoolean1)
                        {
                            // First frame only, adjoined to env for BuildLeadExpansion.
                            retval = BuildLeadExpansion(env.adjoin(((Frame)(object)frames.getHead())), globals);
                        }
                        else
                        {
                            Flowable _this4 = frames;
                            PatternClosure3 next4 = this;
                            // Label 2 in call builds the lead expansion for each frame.
                            int label4 = 2;
                            state = new object[1];
                            state[0] = globals;
                            retval = _this4.flatmap(new GenericInternalFunction(next4, label4, state));
                        }
                    }
                    break;
            }
            // Checked again for all cases. With no match, CallXOperator mode yields the empty
            // stream, a SymbolAtom exp is returned unchanged, and any other exp throws
            // OutOfTheLanguageException. If closureid is outside 0–3, frames is still null, so
            // this block is skipped and null is returned.
            _tempBoolean1 = (object)frames == (object)KStream.theEmptyStream;
            if (_tempBoolean1)
            {
                _tempBoolean1 = (object)exp == (object)TransformationSymbols.CallXOperator;
                if (_tempBoolean1)
                {
                    retval = KStream.theEmptyStream;
                }
                else
                {
                    _tempBoolean1 = exp is SymbolAtom;
                    if (_tempBoolean1)
                    {
                        retval = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return retval;
        }
        
        /// <summary>
        /// Gives the same rule a different environment. globals is passed as null, and the
        /// constructor does not read it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new PatternClosure3(this.closureid, env, null);
        }
        
        /// <summary>
        /// The scan starts with the empty frame, and the whole list serves as both the current
        /// position and the segment start.
        /// </summary>
        public Flowable ExpandHeadSegments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return this.ExpandHeadSegmentsFrom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries each cell of exp in turn as the place of the match. iseg stays at the start of the
        /// list so that the StOne segment starts there. The incoming cframe is kept as template so
        /// that a resumed scan starts from bindings without this call's StOne.
        /// </summary>
        public Flowable ExpandHeadSegmentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame template = cframe;
            Flowable immediate = null;
            // sbinding is the object put into the StOne binding, and the loop moves its end
            // forward with setEnd. For (p M q), the match is found on the second try, after setEnd
            // has moved its end to the M cell, giving the range (p).
            SegmentAtom sbinding = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(TransformationSymbols.StOne, sbinding));
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                bool _tempBoolean2;
                // Tests whether exp.car matches the pattern. A non-empty result ends the loop at
                // this position.
                _tempBoolean2 = (object)(immediate = this.ExpandElements(exp, cframe, env, globals)) == (object)KStream.theEmptyStream;
                if (!_tempBoolean2)
                {
                    Flowable _this = immediate;
                    PatternClosure3 next = this;
                    // The frames at this position are interleaved with a promise under label 10.
                    // It resumes from exp.cdr with a new segment from iseg and the template frame,
                    // so later matches are computed only when the stream is pulled. sbinding is
                    // not moved again after this return.
                    int label = 10;
                    object[] state = new object[5];
                    state[0] = exp;
                    state[1] = iseg;
                    state[2] = template;
                    state[3] = env;
                    state[4] = globals;
                    return _this.interleave(new GenericPromise(next, label, state));
                }
                exp = exp.cdr;
                sbinding.setEnd(exp);
            }
            // Reached only after the loop has passed the last cell. ExpandElements on nil returns
            // the empty stream, so a list with no match, or an empty args list, gives
            // KStream.theEmptyStream.
            return this.ExpandElements(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the element at the head of exp. Each resulting frame goes through flatmap to
        /// label 9, which binds StTwo to exp.cdr, the elements after the match.
        /// </summary>
        public Flowable ExpandElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Flowable _this = this.MatchHeadFunctor(exp.car, cframe, env, globals);
                PatternClosure3 next = this;
                int label = 9;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return _this.flatmap(new GenericInternalFunction(next, label, state));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Called from label 9 with the list after the matched element, and passes it as both
        /// arguments.
        /// </summary>
        public Flowable BindTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindTailSegmentFrom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds StTwo to the segment from exp to the end of the list and returns the extended
        /// frame as the Flowable; iseg is not read. For a match at M in (p M q), exp here is (q).
        /// </summary>
        public Flowable BindTailSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(TransformationSymbols.StTwo, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        
        /// <summary>
        /// First pattern check: exp must be a form headed by DoWhile, as judged by
        /// wfeFunctorCheckExpression. Its non-null result is treated as a Compound, and its cdr
        /// (the argument list) goes to the next step.
        /// </summary>
        public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.DoWhile)) != null)
            {
                return this.MatchSecondFunctor(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchSecondFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // True only when the list has exactly one element: (c) passes, while () and (c d)
            // fail.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.MatchThirdFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The DoWhile form's single argument must be a form headed by Not.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Not)) != null)
            {
                return this.MatchFourthFunctor(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchFourthFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The Not form must also have exactly one argument.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.MatchFifthFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchFifthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // That argument must be headed by GreaterEqualOp, which is the symbol that rule 3
            // rewrites.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.GreaterEqualOp)) != null)
            {
                return this.MatchTwoArguments(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The comparison needs exactly two operands. ExprOne gets the first and ExprTwo the
        /// second, and the extended frame itself is returned as the match result. (GreaterEqualOp a
        /// b) binds a and b, while one or three operands fail.
        /// </summary>
        public Flowable MatchTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(TransformationSymbols.ExprOne, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(TransformationSymbols.ExprTwo, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Every name is read from env, so env must already be adjoined with a matched frame; Do,
        /// DoWhile and LessOp are also looked up there and applied with a null exp. Do receives
        /// StOne's elements appended to a list that starts with the DoWhile result, over a
        /// one-element list holding LessOp applied to (ExprOne ExprTwo), and continues with StTwo's
        /// elements.
        /// </summary>
        public Flowable BuildHeadExpansion(Environment env, Globals globals)
        {
            return env.lookupVariable(TransformationSymbols.Do).apply(env.lookupVariable(TransformationSymbols.StOne).crossAppend(env.lookupVariable(TransformationSymbols.DoWhile).apply(env.lookupVariable(TransformationSymbols.LessOp).apply(env.lookupVariable(TransformationSymbols.ExprOne).crossCons(env.lookupVariable(TransformationSymbols.ExprTwo).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(TransformationSymbols.StTwo).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Entry for rule 2: empty frame, whole list as the position and the segment start.
        /// </summary>
        public Flowable ExpandTailSegments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return this.ExpandTailSegmentsFrom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same scan as the head version, but it tests with ExpandTailElements and resumes through
        /// label 7. The template frame and iseg are saved so that each resumed scan builds a new
        /// StOne segment.
        /// </summary>
        public Flowable ExpandTailSegmentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame template = cframe;
            Flowable immediate = null;
            // Bound to StOne before the loop; setEnd moves its end forward as positions advance.
            SegmentAtom sbinding = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(TransformationSymbols.StOne, sbinding));
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                bool _tempBoolean3;
                _tempBoolean3 = (object)(immediate = this.ExpandTailElements(exp, cframe, env, globals)) == (object)KStream.theEmptyStream;
                if (!_tempBoolean3)
                {
                    Flowable _this = immediate;
                    PatternClosure3 next = this;
                    int label = 7;
                    object[] state = new object[5];
                    state[0] = exp;
                    state[1] = iseg;
                    state[2] = template;
                    state[3] = env;
                    state[4] = globals;
                    return _this.interleave(new GenericPromise(next, label, state));
                }
                exp = exp.cdr;
                sbinding.setEnd(exp);
            }
            // Empty stream after the last cell has been tried.
            return this.ExpandTailElements(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The frames matched by MatchTailFunctor go to label 6, which binds StTwo to exp.cdr.
        /// </summary>
        public Flowable ExpandTailElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Flowable _this = this.MatchTailFunctor(exp.car, cframe, env, globals);
                PatternClosure3 next = this;
                int label = 6;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return _this.flatmap(new GenericInternalFunction(next, label, state));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Label 6 calls this with the elements after the match.
        /// </summary>
        public Flowable BindTailRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindTailRestFrame(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// StTwo becomes the segment from exp to the end of the list, and iseg is ignored.
        /// </summary>
        public Flowable BindTailRestFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(TransformationSymbols.StTwo, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        
        /// <summary>
        /// Rule 2 also requires a DoWhile head.
        /// </summary>
        public Flowable MatchTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.DoWhile)) != null)
            {
                return this.MatchTailSecond(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one argument to DoWhile, as in the head chain.
        /// </summary>
        public Flowable MatchTailSecond(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.MatchTailThird(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// That argument must be a Not form.
        /// </summary>
        public Flowable MatchTailThird(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Not)) != null)
            {
                return this.MatchTailFourth(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The Not form must have exactly one argument.
        /// </summary>
        public Flowable MatchTailFourth(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.MatchTailFifth(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// This is the only check that differs from the head chain: the inner form must be headed
        /// by NotEqualOp.
        /// </summary>
        public Flowable MatchTailFifth(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.NotEqualOp)) != null)
            {
                return this.MatchTailTwoArguments(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly two operands, bound to ExprOne and ExprTwo; a different count returns the empty
        /// stream.
        /// </summary>
        public Flowable MatchTailTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(TransformationSymbols.ExprOne, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(TransformationSymbols.ExprTwo, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same shape as BuildHeadExpansion, but the inner comparison applied over (ExprOne
        /// ExprTwo) is looked up under EqualOp.
        /// </summary>
        public Flowable BuildTailExpansion(Environment env, Globals globals)
        {
            return env.lookupVariable(TransformationSymbols.Do).apply(env.lookupVariable(TransformationSymbols.StOne).crossAppend(env.lookupVariable(TransformationSymbols.DoWhile).apply(env.lookupVariable(TransformationSymbols.EqualOp).apply(env.lookupVariable(TransformationSymbols.ExprOne).crossCons(env.lookupVariable(TransformationSymbols.ExprTwo).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(TransformationSymbols.StTwo).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Entry for rule 1: empty frame, whole list as the position and the segment start.
        /// </summary>
        public Flowable ExpandMiddleSegments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return this.ExpandMiddleSegmentsFrom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same scan as the head version, but it tests with ExpandMiddleElements and resumes lazily
        /// through label 4.
        /// </summary>
        public Flowable ExpandMiddleSegmentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame template = cframe;
            Flowable immediate = null;
            // Shared with the StOne binding and advanced by setEnd, so StOne runs from iseg up to
            // the current cell.
            SegmentAtom sbinding = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(TransformationSymbols.StOne, sbinding));
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                bool _tempBoolean4;
                _tempBoolean4 = (object)(immediate = this.ExpandMiddleElements(exp, cframe, env, globals)) == (object)KStream.theEmptyStream;
                if (!_tempBoolean4)
                {
                    Flowable _this = immediate;
                    PatternClosure3 next = this;
                    int label = 4;
                    object[] state = new object[5];
                    state[0] = exp;
                    state[1] = iseg;
                    state[2] = template;
                    state[3] = env;
                    state[4] = globals;
                    return _this.interleave(new GenericPromise(next, label, state));
                }
                exp = exp.cdr;
                sbinding.setEnd(exp);
            }
            // Returns the empty stream once every cell has failed.
            return this.ExpandMiddleElements(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The frames from MatchMiddleFunctor go to label 3, which binds StTwo to the remaining
        /// elements.
        /// </summary>
        public Flowable ExpandMiddleElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Flowable _this = this.MatchMiddleFunctor(exp.car, cframe, env, globals);
                PatternClosure3 next = this;
                int label = 3;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return _this.flatmap(new GenericInternalFunction(next, label, state));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Label 3 calls this with the elements after the match.
        /// </summary>
        public Flowable BindMiddleRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindMiddleRestFrame(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// StTwo covers exp through to the end of the list, and iseg is not read.
        /// </summary>
        public Flowable BindMiddleRestFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(TransformationSymbols.StTwo, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        
        /// <summary>
        /// The outer form must be headed by DoWhile.
        /// </summary>
        public Flowable MatchMiddleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.DoWhile)) != null)
            {
                return this.MatchMiddleSecond(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchMiddleSecond(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // DoWhile must have exactly one argument.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.MatchMiddleThird(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchMiddleThird(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The argument must be a Not form.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Not)) != null)
            {
                return this.MatchMiddleFourth(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchMiddleFourth(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Not must have exactly one argument.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.MatchMiddleFifth(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchMiddleFifth(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The inner form must be headed by AssignmentOp.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.AssignmentOp)) != null)
            {
                return this.MatchMiddleTwoArguments(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The two operands become ExprOne and ExprTwo; any other count fails the match.
        /// </summary>
        public Flowable MatchMiddleTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(TransformationSymbols.ExprOne, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(TransformationSymbols.ExprTwo, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Emits NotEqualOp over (ExprOne ExprTwo) inside DoWhile, placed between StOne's and
        /// StTwo's elements, and applies Do to the result.
        /// </summary>
        public Flowable BuildMiddleExpansion(Environment env, Globals globals)
        {
            return env.lookupVariable(TransformationSymbols.Do).apply(env.lookupVariable(TransformationSymbols.StOne).crossAppend(env.lookupVariable(TransformationSymbols.DoWhile).apply(env.lookupVariable(TransformationSymbols.NotEqualOp).apply(env.lookupVariable(TransformationSymbols.ExprOne).crossCons(env.lookupVariable(TransformationSymbols.ExprTwo).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(TransformationSymbols.StTwo).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Entry for rule 0: empty frame, whole list as the position and the segment start.
        /// </summary>
        public Flowable ExpandLeadSegments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return this.ExpandLeadSegmentsFrom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same scan as the head version, but it tests with ExpandLeadElements and resumes lazily
        /// through label 1.
        /// </summary>
        public Flowable ExpandLeadSegmentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame template = cframe;
            Flowable immediate = null;
            // Bound to StOne first, then its end is moved forward one cell per failed position.
            SegmentAtom sbinding = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(TransformationSymbols.StOne, sbinding));
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                bool _tempBoolean5;
                _tempBoolean5 = (object)(immediate = this.ExpandLeadElements(exp, cframe, env, globals)) == (object)KStream.theEmptyStream;
                if (!_tempBoolean5)
                {
                    Flowable _this = immediate;
                    PatternClosure3 next = this;
                    int label = 1;
                    object[] state = new object[5];
                    state[0] = exp;
                    state[1] = iseg;
                    state[2] = template;
                    state[3] = env;
                    state[4] = globals;
                    return _this.interleave(new GenericPromise(next, label, state));
                }
                exp = exp.cdr;
                sbinding.setEnd(exp);
            }
            // Empty stream when no cell matched.
            return this.ExpandLeadElements(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The frames from MatchLeadFunctor go to label 0, which binds StTwo to exp.cdr.
        /// </summary>
        public Flowable ExpandLeadElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                Flowable _this = this.MatchLeadFunctor(exp.car, cframe, env, globals);
                PatternClosure3 next = this;
                int label = 0;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return _this.flatmap(new GenericInternalFunction(next, label, state));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Label 0 calls this with the elements after the matched one.
        /// </summary>
        public Flowable BindLeadRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindLeadRestFrame(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds StTwo to the segment from exp to nil, and iseg is unused.
        /// </summary>
        public Flowable BindLeadRestFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(TransformationSymbols.StTwo, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        
        /// <summary>
        /// A DoWhile head here leads on to MatchLeadThird, which is the single-argument check in
        /// this chain.
        /// </summary>
        public Flowable MatchLeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.DoWhile)) != null)
            {
                return this.MatchLeadThird(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one element is required before MatchLeadSecond checks for Not.
        /// </summary>
        public Flowable MatchLeadThird(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.MatchLeadSecond(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The argument must be a Not form, and its arguments go to MatchLeadFourth.
        /// </summary>
        public Flowable MatchLeadSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Not)) != null)
            {
                return this.MatchLeadFourth(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Not must have exactly one argument.
        /// </summary>
        public Flowable MatchLeadFourth(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.MatchLeadFifth(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The inner form must be headed by LessOp.
        /// </summary>
        public Flowable MatchLeadFifth(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.LessOp)) != null)
            {
                return this.MatchLeadTwoArguments(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// ExprOne and ExprTwo are bound from a two-operand list; any other length returns the
        /// empty stream.
        /// </summary>
        public Flowable MatchLeadTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(TransformationSymbols.ExprOne, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(TransformationSymbols.ExprTwo, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Emits GreaterEqualOp over (ExprOne ExprTwo) inside DoWhile, between StOne's and StTwo's
        /// elements, and applies Do to the result.
        /// </summary>
        public Flowable BuildLeadExpansion(Environment env, Globals globals)
        {
            return env.lookupVariable(TransformationSymbols.Do).apply(env.lookupVariable(TransformationSymbols.StOne).crossAppend(env.lookupVariable(TransformationSymbols.DoWhile).apply(env.lookupVariable(TransformationSymbols.GreaterEqualOp).apply(env.lookupVariable(TransformationSymbols.ExprOne).crossCons(env.lookupVariable(TransformationSymbols.ExprTwo).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(TransformationSymbols.StTwo).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// This is the one callback entry for every flatmap and promise created in this class.
        /// label picks the step, and state holds the values saved at creation in the order they
        /// were stored. Each rule owns three labels (head 9–11, tail 6–8, middle 3–5, lead 0–2):
        /// the lowest binds StTwo for a matched frame, the middle one resumes the segment scan, and
        /// the highest builds the expansion for one frame.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retval = null;
            switch (label)
            {
                case 11:
                    // The frame is taken from arg's head, as apply does with frames.getHead(), and
                    // is adjoined to the instance env just like the single-frame path.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    retval = BuildHeadExpansion(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 10:
                    // Promise resume: arg is not read. The scan continues one cell past the saved
                    // position, with the saved iseg, template frame, env and globals.
                    retval = ExpandHeadSegmentsFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 9:
                    // arg is a frame from the match stream, and state[0] is the list after the
                    // matched element, which becomes StTwo.
                    retval = BindTailSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 8:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    // Tail counterpart of label 11: the adjoined frame feeds BuildTailExpansion.
                    retval = BuildTailExpansion(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 7:
                    // Resumes the tail scan one cell past the saved position.
                    retval = ExpandTailSegmentsFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 6:
                    // Binds StTwo for a tail-rule match.
                    retval = BindTailRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 5:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    // Builds the middle expansion for one frame.
                    retval = BuildMiddleExpansion(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 4:
                    // Resumes the middle scan one cell past the saved position.
                    retval = ExpandMiddleSegmentsFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 3:
                    // Binds StTwo for a middle-rule match.
                    retval = BindMiddleRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    // Builds the lead expansion for one frame.
                    retval = BuildLeadExpansion(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 1:
                    // Resumes the lead scan one cell past the saved position.
                    retval = ExpandLeadSegmentsFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 0:
                    // Binds StTwo for a lead-rule match.
                    retval = BindLeadRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            // Null when the label is not 0–11.
            return retval;
        }
    }
}
