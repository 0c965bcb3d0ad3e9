/*
 * Implements a closure whose closureid picks one of four rules. Two rules split a single string
 * argument at DotAtom elements, one binds a single argument, and one binds an expression and a
 * complete name. apply pattern-matches the argument list into a Frame of bindings, layers that
 * frame over the captured environment and evaluates the rule body by calling functions looked up
 * under CustomMappingSymbols names. When matching would yield several frames, the remaining work
 * is wrapped in a GenericInternalFunction or GenericPromise and later re-enters through call with
 * a label and a saved state array. The segment walks bind SegmentAtom objects first and then
 * advance their end while the frame already holds them.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_nfdibojtn_mtq
{
    [System.Serializable]
    public class QueryClosure : ClosureAtom
    {
        /// <summary>
        /// Chooses the rule apply runs. 3 splits a string at its only DotAtom, 2 at its last
        /// DotAtom, 1 binds one argument and 0 binds two.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored. Only the id and the environment passed to the base
        /// class are kept, which is why getcopy can pass null.
        /// </summary>
        public QueryClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// On a successful match with CallXOperator as exp, the join and alternative rules map
        /// every solution frame through call (labels 5 and 2); with any other exp only the first
        /// frame is used. On failure, CallXOperator gets the empty stream so an enclosing search
        /// can go on, a symbol exp is returned unchanged, and anything else raises
        /// OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable evalres = null;
            switch (this.closureid)
            {
                case 3:
                    evalres = this.ProveHead(args, this.env, globals);
                    // The empty stream is detected by reference against the shared
                    // KStream.theEmptyStream instance, as everywhere in this class.
                    if (evalres != KStream.theEmptyStream)
                    {
                        if (exp != CustomMappingSymbols.CallXOperator)
                        {
                            // adjoin layers the match frame over the captured environment, so the
                            // body can look up LeftSide and RightSide as variables.
                            return this.EvaluateJoinQuery(this.env.adjoin(((Frame) evalres.getHead())), globals);
                        }
                        else
                        {
                            // Label 5 sends each solution frame to EvaluateJoinQuery through call.
                            // Only globals is saved, because the frame arrives as the argument.
                            return evalres.flatmap(new GenericInternalFunction(this, 5, new object[] {
                                globals}));
                        }
                    }
                    break;
                case 2:
                    evalres = this.ProveTerms(args, this.env, globals);
                    if (evalres != KStream.theEmptyStream)
                    {
                        if (exp != CustomMappingSymbols.CallXOperator)
                        {
                            return this.EvaluateAlternativeQuery(this.env.adjoin(((Frame) evalres.getHead())), globals);
                        }
                        else
                        {
                            return evalres.flatmap(new GenericInternalFunction(this, 2, new object[] {
                                globals}));
                        }
                    }
                    break;
                case 1:
                    evalres = this.BindSingleTerm(args, this.env, globals);
                    // The single- and two-argument rules produce exactly one frame, so they
                    // evaluate the body directly even for CallXOperator.
                    if (evalres != KStream.theEmptyStream)
                    {
                        return this.EvaluateCollectQuery(this.env.adjoin(((Frame) evalres.getHead())), globals);
                    }
                    break;
                case 0:
                    evalres = this.BindTwoArguments(args, this.env, globals);
                    if (evalres != KStream.theEmptyStream)
                    {
                        return this.ExecuteRule(this.env.adjoin(((Frame) evalres.getHead())), globals);
                    }
                    break;
            }
            // This is reached only after a failed match, because every successful match above has
            // already returned.
            if (evalres == KStream.theEmptyStream)
            {
                if (exp == CustomMappingSymbols.CallXOperator)
                {
                    return KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    return exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        
        /// <summary>
        /// The copy keeps only the rule id and captures the given environment instead of this one.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosure(this.closureid, env, null);
        }
        
        /// <summary>
        /// Continuation entry point. Labels 4, 3 and 0 resume a segment walk from state [rest,
        /// segment start, environment, globals], with the frame found so far as arg. Label 1
        /// resumes ProveTermSegment from [position, start, frame, environment, globals] and ignores
        /// arg. Labels 5 and 2 evaluate a rule body for one solution frame.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 5:
                    // The adjoined environment is also stored in the static
                    // InternalFunction.addjoinresult field, so it is shared by all closures and
                    // overwritten on each solution.
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame) arg.getHead()));
                    result = this.EvaluateJoinQuery(InternalFunction.addjoinresult, ((Globals) state[0]));
                    break;
                case 4:
                    result = this.ProveSegmentSequence(((Compound) state[0]), ((Compound) state[1]), ((Frame) arg), ((Environment) state[2]), ((Globals) state[3]));
                    break;
                case 3:
                    result = this.ProveTailSegment(((Compound) state[0]), ((Compound) state[1]), ((Frame) arg), ((Environment) state[2]), ((Globals) state[3]));
                    break;
                case 2:
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame) arg.getHead()));
                    result = this.EvaluateAlternativeQuery(InternalFunction.addjoinresult, ((Globals) state[0]));
                    break;
                case 1:
                    // The walk restarts one element past the saved position, from the frame that
                    // lacked the ComplexLeftSide binding, so the next DotAtom is tried as the
                    // split point.
                    result = this.ProveTermSegment(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
                    break;
                case 0:
                    result = this.ProveRestSegment(((Compound) state[0]), ((Compound) state[1]), ((Frame) arg), ((Environment) state[2]), ((Globals) state[3]));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Exactly one argument is accepted; an empty list, or two or more arguments, fail with the
        /// empty stream. Matching starts from an empty PairFrame.
        /// </summary>
        public Flowable ProveHead(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                return this.ProveString(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// A non-string argument fails; a string is matched as its character list.
        /// </summary>
        public Flowable ProveString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is StringAtom))
            {
                return this.ProveAtomList(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable ProveAtomList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.ProveSegmentSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds LeftSide to a segment that starts at iseg and grows one element at a time while
        /// elements are not DotAtom, then hands the rest to SkipMarkerThenProve. Example: for a, b,
        /// DotAtom, c the loop consumes a and b, stops at DotAtom, and LeftSide covers a b. With no
        /// DotAtom the loop reaches the end and the match fails, since SkipMarkerThenProve needs a
        /// marker.
        /// </summary>
        public Flowable ProveSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable evalres = null;
            Frame oldframe = cframe;
            // The segment is bound before the loop, so each setEnd below updates the value already
            // stored in cframe.
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(CustomMappingSymbols.LeftSide, segment));
            while (exp != Compound.nil)
            {
                if ((evalres = this.MatchSingle(exp.car, oldframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A singleton result is one frame, so the walk goes on in place. Otherwise
                    // each solution resumes this walk through call label 4.
                    if ((evalres.isSingletonStream() != false))
                    {
                        oldframe = ((Frame) evalres.getHead());
                    }
                    else
                    {
                        return evalres.flatmap(new GenericInternalFunction(this, 4, new object[] {
                            exp,
                            iseg,
                            env,
                            globals}));
                    }
                }
                else
                {
                    // At the first DotAtom the left part ends. cframe, which carries the LeftSide
                    // binding, is passed on rather than oldframe.
                    return this.SkipMarkerThenProve(exp, cframe, env, globals);
                }
                // setEnd runs after exp has moved past the consumed element, so the segment end is
                // exclusive.
                segment.setEnd(exp);
            }
            return this.SkipMarkerThenProve(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Returns the frame unchanged for every element that is not DotAtom. The inverted test
        /// makes DotAtom the stop point.
        /// </summary>
        public Flowable MatchSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (this.IsMarkerMatch(exp, cframe, env, globals) == KStream.theEmptyStream)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The current element must be DotAtom, and exactly one is skipped. The right side then
        /// starts at the next element and may be empty.
        /// </summary>
        public Flowable SkipMarkerThenProve(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil && exp.car.equalp(SyntaxAtoms.DotAtom) != false))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.ProveTailSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds RightSide to the remainder and accepts it only if no further DotAtom occurs, so
        /// the join rule matches strings with exactly one marker. Example: for a, DotAtom, b,
        /// DotAtom, c, LeftSide is a, RightSide stops at the second DotAtom and ReturnIfEndOfList
        /// fails. An empty remainder succeeds with an empty RightSide.
        /// </summary>
        public Flowable ProveTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable evalres = null;
            Frame oldframe = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(CustomMappingSymbols.RightSide, segment));
            while (exp != Compound.nil)
            {
                if ((evalres = this.MatchGoalOrEmpty(exp.car, oldframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if ((evalres.isSingletonStream() != false))
                    {
                        oldframe = ((Frame) evalres.getHead());
                    }
                    else
                    {
                        return evalres.flatmap(new GenericInternalFunction(this, 3, new object[] {
                            exp,
                            iseg,
                            env,
                            globals}));
                    }
                }
                else
                {
                    // The walk stopped at a DotAtom before the end, so the list is not exhausted
                    // and the empty stream comes back.
                    return this.ReturnIfEndOfList(exp, cframe, env, globals);
                }
                segment.setEnd(exp);
            }
            return this.ReturnIfEndOfList(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Uses the same inverted test as MatchSingle: any element that is not DotAtom passes.
        /// </summary>
        public Flowable MatchGoalOrEmpty(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (this.MatchesMarker(exp, cframe, env, globals) == KStream.theEmptyStream)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Success here means the whole string was consumed.
        /// </summary>
        public Flowable ReturnIfEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Compares with equalp and returns the frame only for DotAtom; callers invert the result.
        /// </summary>
        public Flowable MatchesMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(SyntaxAtoms.DotAtom) != false)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable IsMarkerMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(SyntaxAtoms.DotAtom) != false)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Calls AmpTypeDot with two arguments. The first is AmpId applied to StringSymbol of the
        /// LeftSide elements, the second is AmpId applied to StringSymbol of the RightSide
        /// elements. crossAppend(Compound.nil) passes a segment's elements as the argument list,
        /// while crossCons(Compound.nil) wraps a single result as a one-element list.
        /// </summary>
        public Flowable EvaluateJoinQuery(Environment env, Globals globals)
        {
            return env.lookupVariable(CustomMappingSymbols.AmpTypeDot).apply(env.lookupVariable(CustomMappingSymbols.AmpId).apply(env.lookupVariable(CustomMappingSymbols.StringSymbol).apply(env.lookupVariable(CustomMappingSymbols.LeftSide).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(CustomMappingSymbols.AmpId).apply(env.lookupVariable(CustomMappingSymbols.StringSymbol).apply(env.lookupVariable(CustomMappingSymbols.RightSide).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Uses the same one-string check as ProveHead, but feeds the rule that splits at the last
        /// DotAtom.
        /// </summary>
        public Flowable ProveTerms(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                return this.ProveStringTerm(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable ProveStringTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is StringAtom))
            {
                return this.ProveTermChars(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable ProveTermChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.ProveTermSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries each DotAtom as the split point from left to right. ComplexLeftSide covers
        /// everything before the tried marker, and ProveRestSegment requires the rest to hold no
        /// DotAtom, so only the last marker succeeds. Example: a, DotAtom, b, DotAtom, c fails at
        /// the first marker because of the second, then succeeds at the second with ComplexLeftSide
        /// a DotAtom b and RightSide c. A string with no marker gives the empty stream.
        /// </summary>
        public Flowable ProveTermSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame oldframe = cframe;
            Flowable evalres = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(CustomMappingSymbols.ComplexLeftSide, segment));
            while (exp != Compound.nil)
            {
                // cframe's segment currently ends at exp, so in a solution ComplexLeftSide stops
                // just before the tried marker.
                if ((evalres = this.ProveAfterMarker(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Returning at once keeps this segment from being extended any further.
                    // interleave joins this solution with a label 1 promise that lazily tries
                    // later markers with a fresh segment.
                    return evalres.interleave(new GenericPromise(this, 1, new object[] {
                        exp,
                        iseg,
                        oldframe,
                        env,
                        globals}));
                }
                // When exp did not start with a DotAtom followed by a dot-free remainder, the walk
                // moves past one element and the left segment grows to include it.
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // After the loop exp is empty, so this call always yields the empty stream.
            return this.ProveAfterMarker(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Applies the same rule as SkipMarkerThenProve: one DotAtom is consumed, then the rest is
        /// matched as RightSide.
        /// </summary>
        public Flowable ProveAfterMarker(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil && exp.car.equalp(SyntaxAtoms.DotAtom) != false))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.ProveRestSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Walks like ProveTailSegment: RightSide covers elements up to a DotAtom, and success
        /// needs the list to end first. Non-singleton results resume through label 0.
        /// </summary>
        public Flowable ProveRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable evalres = null;
            Frame oldframe = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(CustomMappingSymbols.RightSide, segment));
            while (exp != Compound.nil)
            {
                if ((evalres = this.MatchTermOrEmpty(exp.car, oldframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if ((evalres.isSingletonStream() != false))
                    {
                        oldframe = ((Frame) evalres.getHead());
                    }
                    else
                    {
                        return evalres.flatmap(new GenericInternalFunction(this, 0, new object[] {
                            exp,
                            iseg,
                            env,
                            globals}));
                    }
                }
                else
                {
                    return this.ReturnIfExhausted(exp, cframe, env, globals);
                }
                segment.setEnd(exp);
            }
            return this.ReturnIfExhausted(exp, cframe, env, globals);
        }
        
        public Flowable MatchTermOrEmpty(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (this.MatchesTermMarker(exp, cframe, env, globals) == KStream.theEmptyStream)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds only when the remainder is fully consumed; a DotAtom left in exp fails the
        /// match.
        /// </summary>
        public Flowable ReturnIfExhausted(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchesTermMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(SyntaxAtoms.DotAtom) != false)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Works like EvaluateJoinQuery, except that the left argument is StringToTypeAstVb6 rather
        /// than AmpId applied to StringSymbol of the ComplexLeftSide elements.
        /// </summary>
        public Flowable EvaluateAlternativeQuery(Environment env, Globals globals)
        {
            return env.lookupVariable(CustomMappingSymbols.AmpTypeDot).apply(env.lookupVariable(CustomMappingSymbols.StringToTypeAstVb6).apply(env.lookupVariable(CustomMappingSymbols.StringSymbol).apply(env.lookupVariable(CustomMappingSymbols.ComplexLeftSide).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(CustomMappingSymbols.AmpId).apply(env.lookupVariable(CustomMappingSymbols.StringSymbol).apply(env.lookupVariable(CustomMappingSymbols.RightSide).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Exactly one argument of any kind is bound as SingleName, so this rule fails only on the
        /// argument count.
        /// </summary>
        public Flowable BindSingleTerm(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(CustomMappingSymbols.SingleName, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Calls AmpType with the SingleName value as its only argument.
        /// </summary>
        public Flowable EvaluateCollectQuery(Environment env, Globals globals)
        {
            return env.lookupVariable(CustomMappingSymbols.AmpType).apply(env.lookupVariable(CustomMappingSymbols.SingleName).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Needs exactly two arguments: the first becomes Exp and the second CompleteName. Any
        /// other count fails.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(CustomMappingSymbols.Exp, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(CustomMappingSymbols.CompleteName, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Defines CurrentCompleteName as nil in the match environment. StringAppend then sets it
        /// to module name, DotStringAtom and sub name, but only if StringQuery gives a head other
        /// than FALSE for CurrentModuleNameVar and then for CurrentSubNameVar; otherwise it stays
        /// nil. forceAllSolutions runs each conditional at once, so its effects happen before the
        /// next step reads the variable.
        /// </summary>
        public Flowable ExecuteRule(Environment env, Globals globals)
        {
            ((Sexp) env.defineVariable(CustomMappingSymbols.CurrentCompleteName, Compound.nil)).forceAllSolutions();
            ((env.lookupVariable(CustomMappingSymbols.StringQuery).apply(env.lookupVariable(CustomMappingSymbols.CurrentModuleNameVar).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(CustomMappingSymbols.StringQuery).apply(env.lookupVariable(CustomMappingSymbols.CurrentSubNameVar).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(CustomMappingSymbols.CurrentCompleteName, env.lookupVariable(CustomMappingSymbols.StringAppend).apply(env.lookupVariable(CustomMappingSymbols.CurrentModuleNameVar).crossCons(((Sexp) SyntaxAtoms.DotStringAtom).crossCons(env.lookupVariable(CustomMappingSymbols.CurrentSubNameVar).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
            // isNotNull is TRUE when NullQuery's head is FALSE, that is, when CurrentCompleteName
            // was set. The next statement runs RunExecutingGoal when the name is still nil or
            // differs from CompleteName under EqualQuery, and does nothing when they are equal.
            Flowable isNotNull = env.lookupVariable(CustomMappingSymbols.NullQuery).apply(env.lookupVariable(CustomMappingSymbols.CurrentCompleteName).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
            ((isNotNull.getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(CustomMappingSymbols.EqualQuery).apply(env.lookupVariable(CustomMappingSymbols.CurrentCompleteName).crossCons(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons(Compound.nil)), null, globals)).getHead() == Globals.FALSE ? this.RunExecutingGoal(env, globals) : Compound.nil).forceAllSolutions();
            // The procedure call is returned whether or not the goal ran.
            return this.ExecuteProcedure(env, globals);
        }
        
        /// <summary>
        /// Reads the first solution of Exp. If it is an AmpParamList functor form, its arguments
        /// are bound as Params and FuncallKeyword is applied to IdKeyword of CompleteName, followed
        /// by the elements ArrowResult returns for Params. Otherwise ArrowResult is applied to Exp
        /// and to the result of calling WithoutMapArrow with no arguments.
        /// </summary>
        public Flowable ExecuteProcedure(Environment env, Globals globals)
        {
            Sexp solution = ((Sexp) env.lookupVariable(CustomMappingSymbols.Exp).getHead());
            Flowable evalres = null;
            Frame cframe = PairFrame.nil;
            if ((evalres = this.MatchFunctorHead(solution, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame) evalres.getHead()));
                return env.lookupVariable(CustomMappingSymbols.FuncallKeyword).apply(env.lookupVariable(CustomMappingSymbols.IdKeyword).apply(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(CustomMappingSymbols.ArrowResult).apply(env.lookupVariable(CustomMappingSymbols.Params).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
            }
            else
            {
                // An empty frame is adjoined, so both branches evaluate in a new frame layer over
                // env.
                evalres = PairFrame.nil;
                env = env.adjoin(((Frame) evalres.getHead()));
                return env.lookupVariable(CustomMappingSymbols.ArrowResult).apply(env.lookupVariable(CustomMappingSymbols.Exp).crossCons(env.lookupVariable(CustomMappingSymbols.WithoutMapArrow).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
            }
        }
        
        /// <summary>
        /// A non-null return from wfeFunctorCheckExpression is taken as the matched compound whose
        /// cdr holds the parameters; null fails the match.
        /// </summary>
        public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.AmpParamList)) != null)
            {
                return this.ProveFunctorBody(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable ProveFunctorBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.AddSegmentBinding(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Params is a segment from the start of the list to its end, so it covers every parameter.
        /// </summary>
        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(CustomMappingSymbols.Params, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Logs through LogEwi with the LogCustomMappingElementRemoved value and CompleteName,
        /// forcing that call at once. It then applies the function MUtils.the_sexecuting builds
        /// from CommentCurrentStatement and the StatementsControlVar value to an empty argument
        /// list.
        /// </summary>
        public Flowable RunExecutingGoal(Environment env, Globals globals)
        {
            env.lookupVariable(CustomMappingSymbols.LogEwi).apply(env.lookupVariable(CustomMappingSymbols.LogCustomMappingElementRemoved).crossCons(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            return MUtils.the_sexecuting(CustomMappingSymbols.CommentCurrentStatement, env.lookupVariable(CustomMappingSymbols.StatementsControlVar)).apply(Compound.nil, null, globals);
        }
    }
}
