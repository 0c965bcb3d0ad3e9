/*
 * Implements five rule bodies as one closure type, each picked by closureid, that read and update
 * per-element statistics held in StatsContainer and in hash tables. Each body first matches its
 * argument list into a Frame of named bindings. On success the frame is adjoined to the captured
 * environment and the body runs; on failure apply falls back on the calling expression. Body 3
 * applies MapHash to a body-4 closure and a hash taken from StatsContainer to build a new hash.
 * Body 2 increments a statement count, and bodies 1 and 0 extend four-item segment records unless
 * a value is already included. Nested ExpressionPair matchers return streams of frames, and their
 * later steps resume through call with numeric labels.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq {
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;
    
    
    /// <summary>
    /// A serializable closure whose behaviour is set entirely by closureid; getcopy keeps that id,
    /// so a copy runs the same body in another environment.
    /// </summary>
    [System.Serializable()]
    public class RuleClosure : ClosureAtom {
        
        /// <summary>
        /// Selects the body apply runs: 0 InitializeRules, 1 EvaluateConditional, 2 TryNegatedGoal,
        /// 3 ExecuteGoalAndReturn, 4 EvaluateEntry. Any other value matches no case, leaves _r null
        /// and so makes apply return null.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored; every method receives Globals on each call instead.
        /// </summary>
        public RuleClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Each case runs its extractor against args, and only the head of the match stream, the
        /// first frame, is adjoined to env before the body runs. When the extractor yields
        /// theEmptyStream, exp decides the outcome: CallXOperator gets an empty stream, any other
        /// SymbolAtom is returned unchanged, and anything else throws OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable _r = null;
            switch (closureid) {
                case 4:
                    _r = ExtractTwoArguments(args, env, globals);
                    if ((_r != KStream.theEmptyStream)) {
                        result = EvaluateEntry(env.adjoin(((Frame)(_r.getHead()))), globals);
                    }
                    break;
                case 3:
                    _r = ExtractSingleArgument(args, env, globals);
                    if ((_r != KStream.theEmptyStream)) {
                        result = ExecuteGoalAndReturn(env.adjoin(((Frame)(_r.getHead()))), globals);
                    }
                    break;
                case 2:
                    _r = ExtractRuleName(args, env, globals);
                    if ((_r != KStream.theEmptyStream)) {
                        result = TryNegatedGoal(env.adjoin(((Frame)(_r.getHead()))), globals);
                    }
                    break;
                case 1:
                    _r = ExtractThreeArguments(args, env, globals);
                    if ((_r != KStream.theEmptyStream)) {
                        result = EvaluateConditional(env.adjoin(((Frame)(_r.getHead()))), globals);
                    }
                    break;
                case 0:
                    _r = ExtractFirstRule(args, env, globals);
                    if ((_r != KStream.theEmptyStream)) {
                        // An ordinary call uses only the first match. For CallXOperator, every
                        // match frame is fed through label 1 of call, which runs InitializeRules
                        // once per frame, and flatmap combines the results.
                        if ((exp != AssessmentSymbols.CallXOperator)) {
                            result = InitializeRules(env.adjoin(((Frame)(_r.getHead()))), globals);
                        }
                        else {
                            result = _r.flatmap(new GenericInternalFunction(this, 1, globals));
                        }
                    }
                    break;
            }
            if ((_r == KStream.theEmptyStream)) {
                if ((exp == AssessmentSymbols.CallXOperator)) {
                    result = KStream.theEmptyStream;
                }
                else if ((exp is SymbolAtom)) {
                    result = exp;
                }
                else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        
        /// <summary>
        /// The copy shares closureid but is bound to the given environment and passed null globals,
        /// which the constructor ignores anyway.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new RuleClosure(closureid, env, null);
        }
        
        /// <summary>
        /// Resumes work deferred by the GenericPromise and GenericInternalFunction objects this
        /// class creates. state holds the values given to them, in order, and arg is the frame
        /// produced by the preceding matching step.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                // Label 3 retries the segment search one element further along. Its state holds
                // the position that already matched, the whole segment, the frame from before
                // FirstSlot was bound, the environment and globals.
                case 3:
                    result = MatchSegmentLoop(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                // Label 2 binds SecondSlot after an element inside the searched segment has
                // matched.
                case 2:
                    result = MatchSegmentStart(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                // Label 1 is the CallXOperator path of body 0. The adjoined environment is stored
                // in the shared static InternalFunction.addjoinresult before InitializeRules runs
                // in it.
                case 1:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = InitializeRules(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                // Label 0 binds Rest once the first ExpressionPair of a rule segment has matched.
                case 0:
                    result = MatchRuleList(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Matches exactly one argument and binds it to StatsType; an empty list or two or more
        /// arguments give theEmptyStream.
        /// </summary>
        public Flowable ExtractSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                frame = frame.addBinding(new Binding(AssessmentSymbols.StatsType, exp.car));
                return frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body 3 defines Result as a fresh hash from MakeHashEqual. It then applies MapHash to a
        /// new body-4 closure over this same environment and to the HashStructure of
        /// StatsContainer, forcing all solutions before Result is returned. Because the closure
        /// shares this environment, EvaluateBranch can look up the Result defined here.
        /// </summary>
        public Flowable ExecuteGoalAndReturn(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(AssessmentSymbols.Result, env.lookupVariable(AssessmentSymbols.MakeHashEqual).apply(Compound.nil, null, globals)))).forceAllSolutions();
            env.lookupVariable(AssessmentSymbols.MapHash).apply(new RuleClosure(4, env, globals).crossCons(MUtils.the_sexecuting(AssessmentSymbols.HashStructure, env.lookupVariable(AssessmentSymbols.StatsContainer)).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            return env.lookupVariable(AssessmentSymbols.Result);
        }
        
        /// <summary>
        /// The argument list for body 4 must have length two. The first item is bound to KeyName
        /// and the second to ValueName; any other length gives theEmptyStream.
        /// </summary>
        public Flowable ExtractTwoArguments(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((exp.Length() == 2)) {
                frame = frame.addBinding(new Binding(AssessmentSymbols.KeyName, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(AssessmentSymbols.ValueName, exp.car));
                exp = exp.cdr;
                return frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body 4 delegates entirely to EvaluateBranch.
        /// </summary>
        public Flowable EvaluateEntry(Environment env, Globals globals) {
            return EvaluateBranch(env, globals);
        }
        
        /// <summary>
        /// Applies ExpressionPair to StatsType and ValueName, then matches the head of the result
        /// against ExpressionPair(TypeName, segment) where the segment must hold some
        /// ExpressionPair(TypeName, StatValue). Only the first match frame is used; PutHash is then
        /// applied to KeyName, Result and StatValue, and a failed match returns Compound.nil.
        /// Example: ExpressionPair(t, [ExpressionPair(u,1), ExpressionPair(t,5)]) binds TypeName to
        /// t and StatValue to 5.
        /// </summary>
        public Flowable EvaluateBranch(Environment env, Globals globals) {
            Sexp tmp = env.lookupVariable(AssessmentSymbols.ExpressionPair).apply(env.lookupVariable(AssessmentSymbols.StatsType).crossCons(env.lookupVariable(AssessmentSymbols.ValueName).crossCons(Compound.nil)), null, globals).getHead();
            Flowable _r = null;
            Frame bframe = PairFrame.nil;
            if ((_r = MatchFunctorArguments(tmp, bframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(_r.getHead())));
                return env.lookupVariable(AssessmentSymbols.PutHash).apply(env.lookupVariable(AssessmentSymbols.KeyName).crossCons(env.lookupVariable(AssessmentSymbols.Result).crossCons(env.lookupVariable(AssessmentSymbols.StatValue).crossCons(Compound.nil))), null, globals);
            }
            else {
                return Compound.nil;
            }
        }
        
        /// <summary>
        /// Succeeds only when exp passes wfeFunctorCheckExpression for ExpressionPair, a null
        /// result meaning no match; the arguments after the functor go on to MatchFirstArgument.
        /// </summary>
        public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.ExpressionPair);
            if ((exp != null)) {
                return MatchFirstArgument(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds TypeName to the first argument and requires exactly one more argument, which
        /// MatchSegmentArgument must accept. Zero arguments, one argument or more than two give
        /// theEmptyStream.
        /// </summary>
        public Flowable MatchFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return KStream.theEmptyStream;
            }
            else {
                cframe = cframe.addBinding(new Binding(AssessmentSymbols.TypeName, exp.car));
                exp = exp.cdr;
            }
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                return MatchSegmentArgument(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Only a SegmentAtom matches, and its contents are searched from their start.
        /// </summary>
        public Flowable MatchSegmentArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp is SegmentAtom)) {
                return MatchSegmentBody(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Searches exp, a tail of iseg, for an element matching ExpressionPair(TypeName,
        /// StatValue). FirstSlot is bound to a SegmentAtom from iseg to the current position, and
        /// setEnd moves that same atom's end as exp advances, so it covers the elements passed
        /// over. On a hit, the frames are interleaved with a label-3 promise that resumes after the
        /// hit from the frame saved in tmpenv, so later hits become further solutions. If nothing
        /// matches, the loop reaches nil and MatchTail gives theEmptyStream. Example: in (a b c)
        /// with only b matching, FirstSlot is (a) and SecondSlot is (c).
        /// </summary>
        public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame tmpenv = cframe;
            Flowable _r = null;
            SegmentAtom cdr = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(AssessmentSymbols.FirstSlot, cdr));
            while ((exp != Compound.nil)) {
                if ((_r = MatchTail(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return _r.interleave(new GenericPromise(this, 3, exp, iseg, tmpenv, env, globals));
                }
                exp = exp.cdr;
                cdr.setEnd(exp);
            }
            return MatchTail(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries only the first element of exp. On success each resulting frame goes through label
        /// 2, which binds SecondSlot to the elements after it.
        /// </summary>
        public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                Flowable _r = MatchFunctorTail(exp.car, cframe, env, globals);
                return _r.flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentCapture(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// SecondSlot is a SegmentAtom from exp to the end of the list, so it holds everything
        /// after the matched element.
        /// </summary>
        public Flowable BindSegmentCapture(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(AssessmentSymbols.SecondSlot, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Applies the same functor check as MatchFunctorArguments, here to each candidate element
        /// inside the segment.
        /// </summary>
        public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.ExpressionPair);
            if ((exp != null)) {
                return MatchPairArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two arguments, the first equalp to the TypeName already in cframe; the
        /// second is bound to StatValue. Failing either test rejects this element, and the loop
        /// moves on.
        /// </summary>
        public Flowable MatchPairArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.Length() != 2)) {
                return KStream.theEmptyStream;
            }
            if ((cframe.getBinding(AssessmentSymbols.TypeName).firstValue().equalp(exp.car) == false)) {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(AssessmentSymbols.StatValue, exp.car));
            exp = exp.cdr;
            return cframe;
        }
        
        /// <summary>
        /// Body 2 takes exactly one argument, bound to StatName.
        /// </summary>
        public Flowable ExtractRuleName(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                frame = frame.addBinding(new Binding(AssessmentSymbols.StatName, exp.car));
                return frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body 2: when SupportTypingAssessment returns FALSE, nothing is counted and TRUE is
        /// returned; any other result runs the count update.
        /// </summary>
        public Flowable TryNegatedGoal(Environment env, Globals globals) {
            if ((env.lookupVariable(AssessmentSymbols.SupportTypingAssessment).apply(Compound.nil, null, globals).getHead() == Globals.FALSE)) {
                return Globals.TRUE;
            }
            else {
                return RunGoalPipeline(env, globals);
            }
        }
        
        /// <summary>
        /// Reads the StatementCountType entry for StatName from StatsContainer into Count. If
        /// IsNull reports it present, Count becomes Count plus OneValue; otherwise it becomes
        /// OneValue. The new Count is then written back with PutSymbol, so a stored count n becomes
        /// n plus OneValue.
        /// </summary>
        public Flowable RunGoalPipeline(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(AssessmentSymbols.Count, MUtils.the_sexecuting(AssessmentSymbols.GetSymbol, env.lookupVariable(AssessmentSymbols.StatsContainer)).apply(env.lookupVariable(AssessmentSymbols.StatName).crossCons(env.lookupVariable(AssessmentSymbols.StatementCountType).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
            env.setVariable(AssessmentSymbols.Count, env.lookupVariable(AssessmentSymbols.IsNull).apply(env.lookupVariable(AssessmentSymbols.Count).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE? (env.lookupVariable(AssessmentSymbols.Plus).apply(env.lookupVariable(AssessmentSymbols.Count).crossCons(((Sexp)(VbaKeywords.OneValue)).crossCons(Compound.nil)), null, globals)):(VbaKeywords.OneValue)).forceAllSolutions();
            return MUtils.the_sexecuting(AssessmentSymbols.PutSymbol, env.lookupVariable(AssessmentSymbols.StatsContainer)).apply(env.lookupVariable(AssessmentSymbols.StatName).crossCons(env.lookupVariable(AssessmentSymbols.StatementCountType).crossCons(env.lookupVariable(AssessmentSymbols.Count).crossCons(Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Body 1 needs exactly three arguments, bound in order to FunctionName,
        /// ParameterCompleteName and StatsType.
        /// </summary>
        public Flowable ExtractThreeArguments(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((exp.Length() == 3)) {
                frame = frame.addBinding(new Binding(AssessmentSymbols.FunctionName, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(AssessmentSymbols.ParameterCompleteName, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(AssessmentSymbols.StatsType, exp.car));
                exp = exp.cdr;
                return frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body 1 uses ParameterCompleteName as the StatsContainer key and reads the StatsType
        /// entry under it into StatsValue. A null entry leaves the store unchanged and returns
        /// TRUE; otherwise EvaluateConsequent updates it. The _r flag inverts the IsNull result, so
        /// FALSE there means the entry was null.
        /// </summary>
        public Flowable EvaluateConditional(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(AssessmentSymbols.StatsContainerKey, env.lookupVariable(AssessmentSymbols.ParameterCompleteName)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(AssessmentSymbols.StatsValue, MUtils.the_sexecuting(AssessmentSymbols.GetSymbol, env.lookupVariable(AssessmentSymbols.StatsContainer)).apply(env.lookupVariable(AssessmentSymbols.StatsContainerKey).crossCons(env.lookupVariable(AssessmentSymbols.StatsType).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
            Flowable _r;
            if ((env.lookupVariable(AssessmentSymbols.IsNull).apply(env.lookupVariable(AssessmentSymbols.StatsValue).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)) {
                _r = Globals.FALSE;
            }
            else {
                _r = Globals.TRUE;
            }
            if ((_r.getHead() == Globals.FALSE)) {
                return Globals.TRUE;
            }
            else {
                return EvaluateConsequent(env, globals);
            }
        }
        
        /// <summary>
        /// StatsValue must be a segment of exactly four items, bound to Context,
        /// StatsStatementTypes, InvocationsUsingAsParameter and SyntaxContext; any other shape
        /// returns Compound.nil without writing. If SegmentIncludes finds FunctionName in
        /// InvocationsUsingAsParameter, TRUE is returned unchanged. Otherwise the record is written
        /// back with a one-item segment of FunctionName appended to the third item.
        /// </summary>
        public Flowable EvaluateConsequent(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(AssessmentSymbols.StatsValue).getHead();
            Flowable _r = null;
            if ((_r = MatchLeadingSegment(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(_r.getHead())));
                Flowable test;
                if ((env.lookupVariable(AssessmentSymbols.SegmentIncludes).apply(env.lookupVariable(AssessmentSymbols.FunctionName).crossCons(env.lookupVariable(AssessmentSymbols.InvocationsUsingAsParameter).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)) {
                    test = Globals.FALSE;
                }
                else {
                    test = Globals.TRUE;
                }
                if ((test.getHead() == Globals.FALSE)) {
                    return Globals.TRUE;
                }
                else {
                    return MUtils.the_sexecuting(AssessmentSymbols.PutSymbol, env.lookupVariable(AssessmentSymbols.StatsContainer)).apply(env.lookupVariable(AssessmentSymbols.StatsContainerKey).crossCons(env.lookupVariable(AssessmentSymbols.StatsType).crossCons(env.lookupVariable(AssessmentSymbols.Segment).apply(env.lookupVariable(AssessmentSymbols.Context).crossCons(env.lookupVariable(AssessmentSymbols.StatsStatementTypes).crossCons(env.lookupVariable(AssessmentSymbols.AppendSegment).apply(env.lookupVariable(AssessmentSymbols.InvocationsUsingAsParameter).crossCons(env.lookupVariable(AssessmentSymbols.Segment).apply(env.lookupVariable(AssessmentSymbols.FunctionName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(AssessmentSymbols.SyntaxContext).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil))), null, globals);
                }
            }
            else {
                return Compound.nil;
            }
        }
        
        /// <summary>
        /// Accepts only a SegmentAtom whose contents ExtractQuadrupleArguments can split, and
        /// returns the extended frame; anything else gives theEmptyStream.
        /// </summary>
        public Flowable MatchLeadingSegment(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if ((expr is SegmentAtom)) {
                Flowable _r = ExtractQuadrupleArguments(((SegmentAtom)(expr)).segmentValue(), cframe, env, globals);
                if ((_r == KStream.theEmptyStream)) {
                    return KStream.theEmptyStream;
                }
                else {
                    cframe = ((Frame)(_r));
                }
            }
            else {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Length must be exactly four. The items are bound in order, and the third is the list
        /// EvaluateConsequent tests and extends.
        /// </summary>
        public Flowable ExtractQuadrupleArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.Length() == 4)) {
                cframe = cframe.addBinding(new Binding(AssessmentSymbols.Context, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(AssessmentSymbols.StatsStatementTypes, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(AssessmentSymbols.InvocationsUsingAsParameter, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(AssessmentSymbols.SyntaxContext, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body 0 takes exactly one argument, which must be a SegmentAtom. Its first element is
        /// matched as ExpressionPair(ElementName, Value), and the remaining elements are bound to
        /// Rest.
        /// </summary>
        public Flowable ExtractFirstRule(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                return ExtractSegmentRule(exp.car, frame, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ExtractSegmentRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp is SegmentAtom)) {
                return MatchSegmentRules(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Tries only the first element, unlike the search in MatchSegmentLoop, and an empty
        /// segment gives theEmptyStream. Matching frames continue through label 0 with the rest of
        /// the list.
        /// </summary>
        public Flowable MatchSegmentRules(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                Flowable _r = MatchRuleFunctor(exp.car, cframe, env, globals);
                return _r.flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchRuleList(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentList(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Rest is a SegmentAtom from exp to the end of the list, holding every rule element after
        /// the first.
        /// </summary>
        public Flowable BindSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(AssessmentSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// The first rule element must pass the ExpressionPair functor check and then have exactly
        /// two arguments.
        /// </summary>
        public Flowable MatchRuleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.ExpressionPair);
            if ((exp != null)) {
                return ExtractBoundPair(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds ElementName, then Value; any argument count other than two rejects the rule.
        /// </summary>
        public Flowable ExtractBoundPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(AssessmentSymbols.ElementName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(AssessmentSymbols.Value, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body 0 defines StatisticType and Temp first so they exist when CreateScopedEnvironment
        /// assigns them with setVariable from a child environment. PreviousValue receives the
        /// stored entry that lookup returns. ProcessSegments then reads StatisticType, as the
        /// chosen branch left it, to decide where to write. Finally the remaining pairs in Rest go
        /// to UpdateSyntaxContextStats, whose result is returned.
        /// </summary>
        public Flowable InitializeRules(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(AssessmentSymbols.StatisticType, Compound.nil))).forceAllSolutions();
            ((Sexp)(env.defineVariable(AssessmentSymbols.Temp, Compound.nil))).forceAllSolutions();
            ((Sexp)(env.defineVariable(AssessmentSymbols.PreviousValue, CreateScopedEnvironment(env, globals)))).forceAllSolutions();
            ProcessSegments(env, globals).forceAllSolutions();
            return env.lookupVariable(AssessmentSymbols.UpdateSyntaxContextStats).apply(env.lookupVariable(AssessmentSymbols.Rest).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// PreviousValue must be a four-item segment, bound to StatContext, StatsStatementTypes,
        /// InvocationsUsingAsParameter and SyntaxContext; otherwise Compound.nil is returned. If
        /// SegmentIncludes finds Value in SyntaxContext, TRUE is returned unchanged. Otherwise the
        /// record is written under ElementName and StatisticType with Value consed onto
        /// SyntaxContext and the other three items kept.
        /// </summary>
        public Flowable ProcessSegments(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(AssessmentSymbols.PreviousValue).getHead();
            Flowable _r = null;
            if ((_r = MatchLeadingBlock(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(_r.getHead())));
                Flowable test;
                if ((env.lookupVariable(AssessmentSymbols.SegmentIncludes).apply(env.lookupVariable(AssessmentSymbols.Value).crossCons(env.lookupVariable(AssessmentSymbols.SyntaxContext).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)) {
                    test = Globals.FALSE;
                }
                else {
                    test = Globals.TRUE;
                }
                if ((test.getHead() == Globals.FALSE)) {
                    return Globals.TRUE;
                }
                else {
                    return MUtils.the_sexecuting(AssessmentSymbols.PutSymbol, env.lookupVariable(AssessmentSymbols.StatsContainer)).apply(env.lookupVariable(AssessmentSymbols.ElementName).crossCons(env.lookupVariable(AssessmentSymbols.StatisticType).crossCons(env.lookupVariable(AssessmentSymbols.Segment).apply(env.lookupVariable(AssessmentSymbols.StatContext).crossCons(env.lookupVariable(AssessmentSymbols.StatsStatementTypes).crossCons(env.lookupVariable(AssessmentSymbols.InvocationsUsingAsParameter).crossCons(env.lookupVariable(AssessmentSymbols.ConsSegment).apply(env.lookupVariable(AssessmentSymbols.Value).crossCons(env.lookupVariable(AssessmentSymbols.SyntaxContext).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil))), null, globals);
                }
            }
            else {
                return Compound.nil;
            }
        }
        
        /// <summary>
        /// Applies the same shape check as MatchLeadingSegment but binds StatContext instead of
        /// Context as the first item.
        /// </summary>
        public Flowable MatchLeadingBlock(Sexp expr, Frame cframe, Environment env, Globals globals) {
            Flowable bframe;
            if ((expr is SegmentAtom)) {
                bframe = ExtractQuadrupleParams(((SegmentAtom)(expr)).segmentValue(), cframe, env, globals);
                if ((bframe == KStream.theEmptyStream)) {
                    return KStream.theEmptyStream;
                }
                cframe = ((Frame)(bframe));
            }
            else {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// The first item is bound to StatContext, which ProcessSegments writes back as the
        /// record's first item.
        /// </summary>
        public Flowable ExtractQuadrupleParams(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.Length() == 4)) {
                cframe = cframe.addBinding(new Binding(AssessmentSymbols.StatContext, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(AssessmentSymbols.StatsStatementTypes, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(AssessmentSymbols.InvocationsUsingAsParameter, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(AssessmentSymbols.SyntaxContext, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Looks up the NonZeroBaseArrayDeclarationType entry for ElementName first; Temp holds it
        /// for the null test. When IsNull says it is present, that value is returned; otherwise the
        /// ParamArrayArgumentType entry is returned. Each branch sets StatisticType to the type it
        /// used, so the later write goes to the same entry that was read.
        /// </summary>
        public Flowable CreateScopedEnvironment(Environment env, Globals globals) {
            Environment tmpenv = new Environment(env);
            tmpenv.setVariable(AssessmentSymbols.Temp, SelectTrueBranch(tmpenv, globals)).forceAllSolutions();
            if ((tmpenv.lookupVariable(AssessmentSymbols.IsNull).apply(tmpenv.lookupVariable(AssessmentSymbols.Temp).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)) {
                return tmpenv.lookupVariable(AssessmentSymbols.Temp);
            }
            else {
                return SelectFalseBranch(tmpenv, globals);
            }
        }
        
        /// <summary>
        /// Runs only after the NonZeroBaseArrayDeclarationType entry proved null, and overwrites
        /// StatisticType to match the fallback type.
        /// </summary>
        public Flowable SelectFalseBranch(Environment env, Globals globals) {
            env.setVariable(AssessmentSymbols.StatisticType, env.lookupVariable(AssessmentSymbols.ParamArrayArgumentType)).forceAllSolutions();
            return MUtils.the_sexecuting(AssessmentSymbols.GetSymbol, env.lookupVariable(AssessmentSymbols.StatsContainer)).apply(env.lookupVariable(AssessmentSymbols.ElementName).crossCons(env.lookupVariable(AssessmentSymbols.ParamArrayArgumentType).crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Sets StatisticType before its lookup result is tested for null, so the fallback must
        /// overwrite it.
        /// </summary>
        public Flowable SelectTrueBranch(Environment env, Globals globals) {
            env.setVariable(AssessmentSymbols.StatisticType, env.lookupVariable(AssessmentSymbols.NonZeroBaseArrayDeclarationType)).forceAllSolutions();
            return MUtils.the_sexecuting(AssessmentSymbols.GetSymbol, env.lookupVariable(AssessmentSymbols.StatsContainer)).apply(env.lookupVariable(AssessmentSymbols.ElementName).crossCons(env.lookupVariable(AssessmentSymbols.NonZeroBaseArrayDeclarationType).crossCons(Compound.nil)), null, globals);
        }
    }
}
