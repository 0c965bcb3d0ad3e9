/*
 * Implements four s-expression rewrite rules as one closure: apply picks a rule by closureid, the
 * rule matches its argument list into a Frame of bindings, and a builder then evaluates registry
 * functions in the environment adjoined with that frame to produce the rewritten form. Rule 0
 * reports its argument and returns it. Rules 1 and 2 rebuild a structure or enum form around a
 * single public marker. Rule 3 wraps a structure term in MakeStructurePublic when
 * IsTypeUsedInPublicDecl accepts it. Matching is continuation-passing over Flowable streams: when
 * a step yields several frames or leaves alternatives open, it hands call a label and a state
 * array, so each array layout must match its case in call. A failed match is
 * KStream.theEmptyStream, compared by reference everywhere.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
{
    [System.Serializable]
    public class QueryClosure2 : ClosureAtom
    {
        /// <summary>
        /// Resumes a suspended matching step. The label selects the step, and arg is the frame the
        /// stream delivered (for label 14 it is an answer value). Each case reads state in exactly
        /// the order its call site packed it. For example, label 17 expects {exp, iseg, startFrame,
        /// env, globals} from ConjunctionStep and restarts at ((Compound)state[0]).cdr, one element
        /// past the split point that already produced solutions.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            
            Flowable matchresult = null;
            switch (label)
            {
                case 18:
                    // Labels 18, 5 and 3 serve apply's build-every-match path: each frame is
                    // adjoined to the closure's env, stored in the static
                    // InternalFunction.addjoinresult, and passed to that rule's builder.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                    matchresult = BuildJoinStream(InternalFunction.addjoinresult, ((Globals)state[0]));
                    break;
                case 17:
                    // Resumes the conjunction scan from the start frame that has no Module1
                    // binding, so the new SegmentAtom is bound fresh.
                    matchresult = ConjunctionStep(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
                    break;
                case 16:
                    // Once the structure term has matched, the arguments after it are split into
                    // Module2 and LastElement.
                    matchresult = RunDisjunction(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                case 15:
                    matchresult = DisjunctionStep(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
                    break;
                case 14:
                    // Filters each answer of the IsTypeUsedInPublicDecl call. Any value other than
                    // Globals.FALSE yields the matched frame saved in state[0], and FALSE yields
                    // no solution.
                    if ((object)arg != (object)Globals.FALSE)
                    {
                        matchresult = ((Flowable)state[0]);
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 13:
                    // Binds Structure to the whole term once its contents have matched.
                    matchresult = AddDelayedBinding(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                case 12:
                    // After the head marker is checked and StructFunctor is bound, the rest of the
                    // term goes to the negation scan.
                    matchresult = RunNegation(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                case 11:
                    // Continues a negation scan for each frame when CheckNegated returned several.
                    // Like label 9, it uses the closure's env field rather than an env from state.
                    matchresult = NegationStep(((Compound)state[0]), ((Compound)state[1]), env, ((Frame)arg), ((Globals)state[2]));
                    break;
                case 10:
                    // Promise from NegationStep: the element at the split point must pass
                    // CheckNegated from the frame in state[2] before label 9 carries the scan on
                    // from the next element.
                    matchresult = CheckNegated(((Compound)state[0]).car, ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4])).flatmap(new GenericInternalFunction(this, 9, new object[] {((Compound)state[0]).cdr, ((Compound)state[1]), ((Globals)state[4])}));
                    break;
                case 9:
                    matchresult = NegationStep(((Compound)state[0]), ((Compound)state[1]), env, ((Frame)arg), ((Globals)state[2]));
                    break;
                case 8:
                    // Continues MatchBody after a step that gave several frames, one call per
                    // frame.
                    matchresult = MatchBody(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 7:
                    // Binds StructFunctor to the head marker as written, once it has been
                    // accepted.
                    matchresult = AddGoalBinding(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                case 6:
                    // The EnumMarker alternative, tried lazily after the StructureMarker check.
                    matchresult = CheckTypedSelf(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 5:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                    matchresult = BuildRuleStream(InternalFunction.addjoinresult, ((Globals)state[0]));
                    break;
                case 4:
                    // Resumes the enum-rule scan one element past the previous name position.
                    matchresult = QueryLoop(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
                    break;
                case 3:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                    matchresult = BuildFactsStream(InternalFunction.addjoinresult, ((Globals)state[0]));
                    break;
                case 2:
                    // Continues the attribute-list run of RelationLoop for each frame.
                    matchresult = RelationLoop(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 1:
                    // Resumes the structure-rule scan one element past the previous name position.
                    matchresult = ClauseLoop(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
                    break;
                case 0:
                    // Continues ClauseScan for each frame.
                    matchresult = ClauseScan(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));
                    break;
            }
            return matchresult;
        }

        /// <summary>
        /// Selects the rule that apply runs: 3 is the make-public join, 2 the enum rule, 1 the
        /// structure-with-attributes rule, 0 the report. The constructor sets it and getcopy
        /// carries it over.
        /// </summary>
        public System.Int32 closureid = 0;

        /// <summary>
        /// Keeps only cid and hands env to the base class; the globals argument is not stored.
        /// </summary>
        public QueryClosure2(System.Int32 cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// When exp is SymbolRegistry.CallXOperator, every match is rewritten through flatmap.
        /// Otherwise only the first match (getHead) is built. With no match, CallXOperator yields
        /// the empty stream, a SymbolAtom exp is returned unchanged, and any other exp throws.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable matchresult = null;
            Flowable matched = null;
            switch (closureid)
            {
                case 3:
            
                    matched = RunConjunction(args, env, globals);
                    
                    // The empty stream is a shared instance, so a reference comparison detects
                    // failure.
                    if ((object)matched != (object)KStream.theEmptyStream)
                    {
                        
                        if ((object)exp != (object)SymbolRegistry.CallXOperator)
                        {
                            // Builds from the first solution only; any later solutions are never
                            // read.
                            matchresult = BuildJoinStream(env.adjoin((Frame)matched.getHead()), globals);
                        }
                        else
                        {
                            // Label 18 builds the joined form for every solution; its state holds
                            // only globals.
                            matchresult = matched.flatmap(new GenericInternalFunction(this, 18, new object[] {globals}));
                        }
                    }
                    break;
                case 2:
            
                    matched = RunQuery(args, env, globals);
                    
                    if ((object)matched != (object)KStream.theEmptyStream)
                    {
                        
                        if ((object)exp != (object)SymbolRegistry.CallXOperator)
                        {
                            matchresult = BuildRuleStream(env.adjoin((Frame)matched.getHead()), globals);
                        }
                        else
                        {
                            matchresult = matched.flatmap(new GenericInternalFunction(this, 5, new object[] {globals}));
                        }
                    }
                    break;
                case 1:
            
                    matched = RunRelation(args, env, globals);
                    
                    if ((object)matched != (object)KStream.theEmptyStream)
                    {
                        
                        if ((object)exp != (object)SymbolRegistry.CallXOperator)
                        {
                            matchresult = BuildFactsStream(env.adjoin((Frame)matched.getHead()), globals);
                        }
                        else
                        {
                            matchresult = matched.flatmap(new GenericInternalFunction(this, 3, new object[] {globals}));
                        }
                    }
                    break;
                case 0:
            
                    // Fails only when args is not exactly one element.
                    matched = RunFact(args, env, globals);
                    
                    if ((object)matched != (object)KStream.theEmptyStream)
                    {
                        // Rule 0 has no CallXOperator branch and always uses the first frame.
                        matchresult = AssertFact(env.adjoin((Frame)matched.getHead()), globals);
                    }
                    break;
            }
            // Shared no-match handling for all four rules.
            if ((object)matched == (object)KStream.theEmptyStream)
            {
                if ((object)exp == (object)SymbolRegistry.CallXOperator)
                {
                    matchresult = KStream.theEmptyStream;
                }
                else
                {
                    // A symbol exp is returned as the result when the rule does not apply.
                    if (exp is SymbolAtom)
                    {
                        matchresult = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return matchresult;
        }

        /// <summary>
        /// Returns a copy of this ClosureAtom.
        /// with the supplied environment.
        /// </summary>
        /// <returns>
        /// A copy of this ClosureAtom.
        /// </returns>
        public override ClosureAtom getcopy(Environment env)
        {
            // Passes null for globals, which the constructor ignores, and keeps the closure id so
            // the copy runs the same rule.
            return new QueryClosure2(closureid, env, null);
        }

        /// <summary>
        /// Matches args as Module1..., term, Module2..., LastElement, where term is a structure or
        /// enum form. Matching starts from an empty frame.
        /// </summary>
        public Flowable RunConjunction(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return ConjunctionStep((Compound)exp, (Compound)exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries each position from exp onward as the place of the structure term. Module1 is bound
        /// to a SegmentAtom from iseg to exp before the loop, and advancing moves its end, so the
        /// binding already in cframe covers exactly the skipped elements. Example: for (a b S c d)
        /// with S the structure, positions a and b fail, Module1 grows to (a b), and S matches.
        /// Those solutions are interleaved with a label 17 promise that resumes at c.
        /// </summary>
        public Flowable ConjunctionStep(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame STVGF = cframe;
            Flowable xiji = null;
            var segmentPointer_1 = new SegmentAtom((Compound)iseg, (Compound)exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Module1, segmentPointer_1));
            while ((object)exp != (object)Compound.nil)
            {
                if ((object)(xiji = EvaluateGoals(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
                {
                    return xiji.interleave(new GenericPromise(this, 17, new object[] {exp, (Compound)iseg, STVGF, env, globals}));
                }
                else
                {
                    exp = exp.cdr;
                    segmentPointer_1.setEnd((Compound)exp);
                }
            }
            // Reached only when exp is nil, where EvaluateGoals returns the empty stream, so
            // running off the end is a failure.
            return EvaluateGoals(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the car as the structure term, then matches the cdr of each resulting frame
        /// through label 16.
        /// </summary>
        public Flowable EvaluateGoals(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil)
            {
                return EvaluateTerm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Splits the arguments that follow the structure term.
        /// </summary>
        public Flowable RunDisjunction(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return DisjunctionStep((Compound)exp, (Compound)exp, cframe, env, globals);
        }

        /// <summary>
        /// Same growing-segment scan as ConjunctionStep, with Module2 as the segment. EvaluateOnce
        /// succeeds only when exactly one element remains, so Module2 ends up as all but the last
        /// element and LastElement as the last. Example: (c d e) gives Module2 (c d) and
        /// LastElement e. An empty remainder fails.
        /// </summary>
        public Flowable DisjunctionStep(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame STVGF = cframe;
            Flowable xiji = null;
            var segmentPointer_3 = new SegmentAtom((Compound)iseg, (Compound)exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Module2, segmentPointer_3));
            while ((object)exp != (object)Compound.nil)
            {
                if ((object)(xiji = EvaluateOnce(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
                {
                    return xiji.interleave(new GenericPromise(this, 15, new object[] {exp, (Compound)iseg, STVGF, env, globals}));
                }
                else
                {
                    exp = exp.cdr;
                    segmentPointer_3.setEnd((Compound)exp);
                }
            }
            return EvaluateOnce(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts only a one-element list, binds LastElement to it, and applies the public-use
        /// check.
        /// </summary>
        public Flowable EvaluateOnce(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                return ApplyMatchResult(AddTermBinding(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Guard: keeps the matched frame only if the check built from it answers something other
        /// than Globals.FALSE.
        /// </summary>
        public Flowable ApplyMatchResult(Flowable matchresult, Environment env, Globals globals)
        {
            if ((object)matchresult == (object)KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }

            Flowable xiji = null;
            xiji = BuildAnswerStream(env.adjoin((Frame)matchresult), globals);
            if ((object)xiji == (object)KStream.theEmptyStream)
            {
                xiji = KStream.theEmptyStream;
            }
            else
            {
                // For a single answer the stream object itself is compared with Globals.FALSE,
                // with no per-element flatmap.
                if (xiji.isSingletonStream())
                {
                    if ((object)xiji != (object)Globals.FALSE)
                    {
                        xiji = matchresult;
                    }
                    else
                    {
                        xiji = KStream.theEmptyStream;
                    }
                }
                else
                {
                    // Several answers: label 14 filters each one and yields the frame once per
                    // non-FALSE answer.
                    xiji = xiji.flatmap(new GenericInternalFunction(this, 14, new object[] {matchresult}));
                }
            }
            return xiji;
        }

        /// <summary>
        /// Evaluates IsTypeUsedInPublicDecl(UserTypeMarker(StructName), Segment(Module1 ++ Module2
        /// ++ (LastElement))), so the name is checked against every argument except the structure
        /// term itself.
        /// </summary>
        public Flowable BuildAnswerStream(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.IsTypeUsedInPublicDecl).apply(env.lookupVariable(SymbolRegistry.UserTypeMarker).apply(env.lookupVariable(SymbolRegistry.StructName).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Module1).crossAppend(env.lookupVariable(SymbolRegistry.Module2).crossAppend(env.lookupVariable(SymbolRegistry.LastElement).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        }

        public Flowable AddTermBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.LastElement, exp));
            return cframe;
        }

        /// <summary>
        /// Matches the term's contents, then binds Structure to the whole term for each frame
        /// through label 13.
        /// </summary>
        public Flowable EvaluateTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable xiji = null;
            xiji = EvaluateChecked(exp, cframe, env, globals);
            return xiji.flatmap(new GenericInternalFunction(this, 13, new object[] {exp, env, globals}));
        }

        public Flowable AddDelayedBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Structure, exp));
            return cframe;
        }

        /// <summary>
        /// A null from WfeHelper.wfeCheckExpression fails the term. Otherwise the result is matched
        /// as a list.
        /// </summary>
        public Flowable EvaluateChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeCheckExpression((Sexp)exp)) != null)
            {
                return EvaluateSequence(((Compound)exp), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The head must be StructureMarker or EnumMarker, and each frame then matches the rest
        /// through label 12. An empty list fails.
        /// </summary>
        public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil)
            {
                return EvaluateGoalAlternative(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable RunNegation(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return NegationStep((Compound)exp, (Compound)exp, env, cframe, globals);
        }

        /// <summary>
        /// Splits the term's tail as Struct1..., name, Struct2..., with Struct1 a growing
        /// SegmentAtom as in ConjunctionStep. At each position MatchHead is tried first; solutions
        /// there are interleaved with a label 10 promise for later positions. Otherwise the element
        /// must pass CheckNegated, or the whole scan fails, so no bare PublicMarker form may come
        /// before the name. Example: in (a N b) where only N has the RString type, a joins Struct1,
        /// N binds StructName, and Struct2 is (b).
        /// </summary>
        public Flowable NegationStep(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals)
        {
            Flowable xiji = null;
            Frame SSTVGF = cframe;
            Flowable ffI = cframe;
            var segmentPointer_9 = new SegmentAtom((Compound)iseg, (Compound)exp);
            SSTVGF = SSTVGF.addBinding(new Binding(SymbolRegistry.Struct1, segmentPointer_9));
            while ((object)exp != (object)Compound.nil)
            {
                if ((object)(xiji = MatchHead(exp, SSTVGF, env, globals)) != (object)KStream.theEmptyStream)
                {
                    return xiji.interleave(new GenericPromise(this, 10, new object[] {exp, (Compound)iseg, cframe, env, globals}));
                }
                if ((object)(ffI = CheckNegated(((Compound)exp).car, (Frame)ffI, env, globals)) != (object)KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A single frame is unwrapped so the loop can go on; several frames are handed
                    // to label 11 with the already-advanced exp.
                    if (ffI.isSingletonStream())
                    {
                        ffI = ((Frame)ffI.getHead());
                    }
                    else
                    {
                        return ffI.flatmap(new GenericInternalFunction(this, 11, new object[] {exp, (Compound)iseg, globals}));
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                segmentPointer_9.setEnd((Compound)exp);
            }
            // At nil, MatchHead fails, so a tail with no acceptable name yields nothing.
            return MatchHead(exp, SSTVGF, env, globals);
        }

        /// <summary>
        /// Succeeds, with the frame unchanged, only when MatchFunctor fails on the element.
        /// </summary>
        public Flowable CheckNegated(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)MatchFunctor(exp, cframe, env, globals) != (object)KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }

            return cframe;
        }

        /// <summary>
        /// The first element must have the RString type according to AMHelper.isType. It is bound
        /// to StructName and the elements after it go to MatchBody. An empty list fails.
        /// </summary>
        public Flowable MatchHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil)
            {
                if (AMHelper.isType(SymbolRegistry.RString, exp.car, env, globals))
                {
                    cframe = cframe.addBinding(new Binding(SymbolRegistry.StructName, exp.car));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return MatchBody(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Struct2 to a segment that grows over the remaining elements, each of which must
        /// pass CheckBodyGoal. On the first element that fails, FinishMatch sees a non-nil exp and
        /// fails. A success therefore means Struct2 is the whole remainder with no bare
        /// PublicMarker form in it. CheckBodyGoal returns its frame unchanged, so the result is
        /// cframe with Struct2 bound.
        /// </summary>
        public Flowable MatchBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable xiji = null;
            Frame STVGF = cframe;
            var segmentPointer_12 = new SegmentAtom((Compound)iseg, (Compound)exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Struct2, segmentPointer_12));
            while ((object)exp != (object)Compound.nil)
            {
                if ((object)(xiji = CheckBodyGoal(exp.car, STVGF, env, globals)) != (object)KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (xiji.isSingletonStream())
                    {
                        STVGF = ((Frame)xiji.getHead());
                    }
                    else
                    {
                        // Several frames: label 8 restarts MatchBody with a new segment from iseg
                        // to the current position.
                        return xiji.flatmap(new GenericInternalFunction(this, 8, new object[] {exp, (Compound)iseg, env, globals}));
                    }
                }
                else
                {
                    return FinishMatch(exp, cframe, env, globals);
                }
                segmentPointer_12.setEnd((Compound)exp);
            }
            return FinishMatch(exp, cframe, env, globals);
        }

        public Flowable CheckBodyGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)CheckFunctorGoal(exp, cframe, env, globals) != (object)KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }

            return cframe;
        }

        public Flowable FinishMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only for a PublicMarker form with no arguments; a PublicMarker form that has
        /// arguments fails at FinishFunctorMatch.
        /// </summary>
        public Flowable CheckFunctorGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)SymbolRegistry.PublicMarker)) != null)
            {
                return FinishFunctorMatch((((Compound)exp).cdr), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable FinishFunctorMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same test as CheckFunctorGoal, used by CheckNegated.
        /// </summary>
        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)SymbolRegistry.PublicMarker)) != null)
            {
                return FinishFunctor((((Compound)exp).cdr), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable FinishFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks the head marker, then binds StructFunctor to it for each frame through label 7.
        /// </summary>
        public Flowable EvaluateGoalAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable xiji = null;
            xiji = EvaluatePromise(exp, cframe, env, globals);
            return xiji.flatmap(new GenericInternalFunction(this, 7, new object[] {exp, env, globals}));
        }

        public Flowable AddGoalBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.StructFunctor, exp));
            return cframe;
        }

        /// <summary>
        /// Tries StructureMarker now and EnumMarker through a label 6 promise, interleaving the
        /// solutions of both checks.
        /// </summary>
        public Flowable EvaluatePromise(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame STVGF = cframe;
            Flowable xiji = null;
            xiji = CheckTypedAtom(exp, cframe, env, globals);
            return xiji.interleave(new GenericPromise(this, 6, new object[] {exp, STVGF, env, globals}));
        }

        /// <summary>
        /// Accepts EnumMarker itself or a typed expression whose inner expression is EnumMarker,
        /// leaving the frame unchanged.
        /// </summary>
        public Flowable CheckTypedSelf(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp((Sexp)SymbolRegistry.EnumMarker) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)SymbolRegistry.EnumMarker))))
            {
                return KStream.theEmptyStream;
            }

            return cframe;
        }

        /// <summary>
        /// Accepts StructureMarker itself or a typed expression whose inner expression is
        /// StructureMarker.
        /// </summary>
        public Flowable CheckTypedAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp((Sexp)SymbolRegistry.StructureMarker) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)SymbolRegistry.StructureMarker))))
            {
                return KStream.theEmptyStream;
            }

            return cframe;
        }

        /// <summary>
        /// Applies ModuleMarker to Module1 ++ (MakeStructurePublic(Structure)) ++ Module2 ++
        /// (LastElement). This rebuilds the original argument order with only the structure term
        /// wrapped: (a b S c d) becomes (a b MakeStructurePublic(S) c d) before ModuleMarker is
        /// applied.
        /// </summary>
        public Flowable BuildJoinStream(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.ModuleMarker).apply(env.lookupVariable(SymbolRegistry.Module1).crossAppend(env.lookupVariable(SymbolRegistry.MakeStructurePublic).apply(env.lookupVariable(SymbolRegistry.Structure).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.Module2).crossAppend(env.lookupVariable(SymbolRegistry.LastElement).crossCons((Flowable)Compound.nil)))), (Flowable)null, globals);
        }

        /// <summary>
        /// The sole argument must be a form headed by EnumMarker; any other argument count fails.
        /// </summary>
        public Flowable RunQuery(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                return QueryFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable QueryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The form's arguments, its cdr, are scanned for the name.
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)SymbolRegistry.EnumMarker)) != null)
            {
                return QueryTail((((Compound)exp).cdr), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable QueryTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return QueryLoop((Compound)exp, (Compound)exp, cframe, env, globals);
        }

        /// <summary>
        /// S1 grows over the elements skipped so far, and every position whose element has the
        /// RString type gives a match, with later ones reached through the label 4 promise.
        /// Example: in (a N b M) where N and M qualify, the first match is S1 (a), S2 (b M), and
        /// the promise then gives S1 (a N b), S2 ().
        /// </summary>
        public Flowable QueryLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame STVGF = cframe;
            Flowable xiji = null;
            var segmentPointer_13 = new SegmentAtom((Compound)iseg, (Compound)exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.S1, segmentPointer_13));
            while ((object)exp != (object)Compound.nil)
            {
                if ((object)(xiji = QueryBodyGoal(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
                {
                    return xiji.interleave(new GenericPromise(this, 4, new object[] {exp, (Compound)iseg, STVGF, env, globals}));
                }
                else
                {
                    exp = exp.cdr;
                    segmentPointer_13.setEnd((Compound)exp);
                }
            }
            return QueryBodyGoal(exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds StructName to an RString-typed first element, then binds S2 to everything after
        /// it. An empty list or another type fails.
        /// </summary>
        public Flowable QueryBodyGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil)
            {
                if (AMHelper.isType(SymbolRegistry.RString, exp.car, env, globals))
                {
                    cframe = cframe.addBinding(new Binding(SymbolRegistry.StructName, exp.car));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return QueryBindResult(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S2 is a fixed segment from exp to the end of the list.
        /// </summary>
        public Flowable QueryBindResult(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.S2, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        /// <summary>
        /// Rebuilds the enum as a public marker, then S1 with any Public, Private or Friend markers
        /// removed by SegmentMinus, then StructName and S2; so the result always carries exactly one
        /// public marker taken from this rule.
        /// </summary>
        public Flowable BuildRuleStream(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.EnumMarker).apply(env.lookupVariable(SymbolRegistry.PublicMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.SegmentMinus).apply(env.lookupVariable(SymbolRegistry.S1).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.PublicMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.PrivateMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.FriendMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossAppend(env.lookupVariable(SymbolRegistry.StructName).crossCons(env.lookupVariable(SymbolRegistry.S2).crossAppend((Flowable)Compound.nil)))), (Flowable)null, globals);
        }

        /// <summary>
        /// The sole argument must be a form headed by StructureMarker.
        /// </summary>
        public Flowable RunRelation(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                return RelationFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable RelationFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)SymbolRegistry.StructureMarker)) != null)
            {
                return RelationTail((((Compound)exp).cdr), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable RelationTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return RelationLoop((Compound)exp, (Compound)exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Attributes to a segment that grows over the leading elements RelationGoal accepts,
        /// that is, AttributeListMarker forms. The first element that is not one ends the run, and
        /// RelationFinish takes over from it. This is a hand-off, not a failure, and no shorter
        /// Attributes run is retried. Example: (L1 L2 a N b) gives Attributes (L1 L2), and
        /// ClauseLoop then scans (a N b).
        /// </summary>
        public Flowable RelationLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable xiji = null;
            Frame STVGF = cframe;
            var segmentPointer_17 = new SegmentAtom((Compound)iseg, (Compound)exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Attributes, segmentPointer_17));
            while ((object)exp != (object)Compound.nil)
            {
                if ((object)(xiji = RelationGoal(exp.car, STVGF, env, globals)) != (object)KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (xiji.isSingletonStream())
                    {
                        STVGF = ((Frame)xiji.getHead());
                    }
                    else
                    {
                        return xiji.flatmap(new GenericInternalFunction(this, 2, new object[] {exp, (Compound)iseg, env, globals}));
                    }
                }
                else
                {
                    return RelationFinish(exp, cframe, env, globals);
                }
                segmentPointer_17.setEnd((Compound)exp);
            }
            // All elements were attribute lists, so ClauseLoop gets nil and fails.
            return RelationFinish(exp, cframe, env, globals);
        }

        public Flowable RelationGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return ClauseFunctor(exp, cframe, env, globals);
        }

        /// <summary>
        /// Passes cframe, which holds the Attributes binding, into the name scan.
        /// </summary>
        public Flowable RelationFinish(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ClauseLoop((Compound)exp, (Compound)exp, cframe, env, globals);
        }

        /// <summary>
        /// Same scan as QueryLoop: S1 grows, each RString position gives a match, and the label 1
        /// promise resumes one element later.
        /// </summary>
        public Flowable ClauseLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame STVGF = cframe;
            Flowable xiji = null;
            var segmentPointer_18 = new SegmentAtom((Compound)iseg, (Compound)exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.S1, segmentPointer_18));
            while ((object)exp != (object)Compound.nil)
            {
                if ((object)(xiji = ClauseGoal(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
                {
                    return xiji.interleave(new GenericPromise(this, 1, new object[] {exp, (Compound)iseg, STVGF, env, globals}));
                }
                else
                {
                    exp = exp.cdr;
                    segmentPointer_18.setEnd((Compound)exp);
                }
            }
            return ClauseGoal(exp, cframe, env, globals);
        }

        public Flowable ClauseGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil)
            {
                if (AMHelper.isType(SymbolRegistry.RString, exp.car, env, globals))
                {
                    cframe = cframe.addBinding(new Binding(SymbolRegistry.StructName, exp.car));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return ClauseBind(exp, exp, cframe, env, globals);
        }

        public Flowable ClauseBind(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.S2, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        /// <summary>
        /// Accepts a form headed by AttributeListMarker and scans its arguments.
        /// </summary>
        public Flowable ClauseFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)SymbolRegistry.AttributeListMarker)) != null)
            {
                return ClauseTail((((Compound)exp).cdr), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ClauseTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ClauseScan((Compound)exp, (Compound)exp, cframe, env, globals);
        }

        /// <summary>
        /// ClauseIdentity accepts every element, so any argument list passes and the frame comes
        /// back unchanged.
        /// </summary>
        public Flowable ClauseScan(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable xiji = null;
            Frame STVGF = cframe;
            while ((object)exp != (object)Compound.nil)
            {
                if ((object)(xiji = ClauseIdentity(exp.car, STVGF, env, globals)) != (object)KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (xiji.isSingletonStream())
                    {
                        STVGF = ((Frame)xiji.getHead());
                    }
                    else
                    {
                        return xiji.flatmap(new GenericInternalFunction(this, 0, new object[] {exp, (Compound)iseg, env, globals}));
                    }
                }
                else
                {
                    return ClauseEnd(exp, cframe, env, globals);
                }
            }
            return ClauseEnd(exp, cframe, env, globals);
        }

        public Flowable ClauseIdentity(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable ClauseEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Applies StructureMarker to Attributes ++ (Public()) ++ SegmentMinus(S1,
        /// Segment(Public(), Private(), Friend())) ++ (StructName) ++ S2. It works like
        /// BuildRuleStream, but the matched attribute lists stay ahead of the inserted public
        /// marker.
        /// </summary>
        public Flowable BuildFactsStream(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.StructureMarker).apply(env.lookupVariable(SymbolRegistry.Attributes).crossAppend(env.lookupVariable(SymbolRegistry.PublicMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.SegmentMinus).apply(env.lookupVariable(SymbolRegistry.S1).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.PublicMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.PrivateMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.FriendMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossAppend(env.lookupVariable(SymbolRegistry.StructName).crossCons(env.lookupVariable(SymbolRegistry.S2).crossAppend((Flowable)Compound.nil))))), (Flowable)null, globals);
        }

        /// <summary>
        /// Binds Anything to the sole argument; any other argument count fails.
        /// </summary>
        public Flowable RunFact(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Anything, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Calls ReportErrorToConsole with a cached constant followed by Anything.
        /// forceAllSolutions runs the call here because its stream is discarded. Anything is then
        /// returned as is, so this rule leaves its input unchanged.
        /// </summary>
        public Flowable AssertFact(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolRegistry.ReportErrorToConsole).apply(((Sexp)CompoundCache.z118055).crossCons(env.lookupVariable(SymbolRegistry.Anything).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolRegistry.Anything);
        }
    }
}
