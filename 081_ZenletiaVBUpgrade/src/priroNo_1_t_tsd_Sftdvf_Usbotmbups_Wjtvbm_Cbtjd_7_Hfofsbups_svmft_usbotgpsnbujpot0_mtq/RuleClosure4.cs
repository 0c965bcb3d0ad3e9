/*
 * Implements four list-rewriting rules as one closure class; the constructor's id picks which rule
 * apply runs. Each rule matches the argument list against a pattern by scanning every split point:
 * it binds symbols such as R1–R3, S1–S3, X and Y in a Frame, then evaluates a right-hand side in
 * the closure's environment extended with that frame. Further alternatives are deferred as
 * GenericPromise or GenericInternalFunction objects, and the runtime resumes them through call
 * using the numeric label given when they were created. Pattern failure is signalled by
 * KStream.theEmptyStream throughout, never by null.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
{
    /// <summary>
    /// apply chooses the rule by closureid, and call resumes suspended steps. The env used in call
    /// and apply is the environment held by the ClosureAtom base.
    /// </summary>
    [Serializable()]
    public class RuleClosure4 : ClosureAtom
    {
        /// <summary>
        /// Matches only a one-element list, binding X to that element in a fresh frame. For
        /// example, (a) yields {X=a}, while () and (a b) both yield the empty stream.
        /// </summary>
        public Flowable MatchSingleItem(Compound exp, Environment env, Globals globals)
        {
            Frame envI = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                envI = envI.addBinding(new Binding(SymbolRegistry.X, exp.car));
                return envI;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Right-hand side of rule 3: returns whatever X is bound to, which is the single argument
        /// itself.
        /// </summary>
        public Flowable ResolveSingleBinding(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.X);
        }
        /// <summary>
        /// Rule 2 pattern, with R1 as a leading segment followed by the marker atom and then R3:
        /// the search starts with an empty frame and R1 beginning at the head of the list.
        /// </summary>
        public Flowable MatchSegmentFromStart(Compound exp, Environment env, Globals globals)
        {
            Frame envI = PairFrame.nil;
            return this.MatchSegmentLoop(exp, exp, envI, env, globals);
        }
        /// <summary>
        /// Tries each split point in turn, with R1 covering iseg up to exp. For args (p q L r) with
        /// L equal to the marker, R1 grows from [] through [p] to [p q], and SkipFirstAtom then
        /// succeeds at (L r) with R3=(r). plabels keeps the frame without R1, so the deferred
        /// continuation (label 10) can rebind R1 to a longer segment starting one cell past exp.
        /// </summary>
        public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame plabels = cframe;
            Flowable first = null;
            // The same SegmentAtom object is bound in cframe and widened by setEnd. This only
            // happens while no match has been returned, so a frame that has been handed out keeps
            // its segment.
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.R1, seg));
            while (exp != Compound.nil)
            {
                first = SkipFirstAtom(exp, cframe, env, globals);
                // interleave merges this match with the lazily computed matches at later split
                // points, so every split can still be enumerated.
                if (first != KStream.theEmptyStream)
                    return first.interleave(
                     new GenericPromise(this,
                     10,
                     new object[] { exp, iseg, plabels, env, globals }));
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // Reached with exp at nil, where SkipFirstAtom always returns the empty stream, so a
            // list without the marker fails here.
            return SkipFirstAtom(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds only if the current element is equalp to CompoundCache.LeadingAtom. It then
        /// drops that element and binds the remainder as R3.
        /// </summary>
        public Flowable SkipFirstAtom(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.car.equalp(CompoundCache.LeadingAtom)))
                exp = exp.cdr;
            else
            {
                return KStream.theEmptyStream;
            }
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// iseg is not read. R3 takes the whole remaining list, from exp to nil, so this step never
        /// fails.
        /// </summary>
        public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.R3, new SegmentAtom(exp,Compound.nil)));
        }

        /// <summary>
        /// Right-hand side of rule 2: applies the function bound to PlusMarker to R1 appended with
        /// R3, which is the list with the marker element removed.
        /// </summary>
        public Flowable ApplyMatchedPattern(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.PlusMarker).apply( env.lookupVariable(SymbolRegistry.R1).crossAppend(env.lookupVariable(SymbolRegistry.R3).crossAppend(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Rule 1 pattern is S1, then X, then S2, then Y, then S3, where X and Y must each satisfy
        /// the function bound to IsNumeral. This starts the S1 split search at the head of the
        /// list.
        /// </summary>
        public Flowable MatchPairsStart(Compound exp, Environment env, Globals globals)
        {
            Frame framel = PairFrame.nil;
            return this.MatchPairsLoop(exp, exp, framel, env, globals);
        }
        /// <summary>
        /// Same split-point scan as MatchSegmentLoop, but for S1. Its deferred continuation is
        /// label 8, which resumes at exp.cdr with the frame that does not yet contain S1.
        /// </summary>
        public Flowable MatchPairsLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame plabels = cframe;
            Flowable first = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.S1, seg));
            while (exp != Compound.nil)
            {
                first = MatchSecondPairItem(exp, cframe, env, globals);
                if (first != KStream.theEmptyStream)
                    return first.interleave(
                     new GenericPromise(this,
                     8,
                     new object[] { exp, iseg, plabels, env, globals }));
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return MatchSecondPairItem(exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds X to the current element and filters that frame through the IsNumeral check. Each
        /// surviving frame is passed, through label 7, to the S2 search over the elements after X.
        /// </summary>
        public Flowable MatchSecondPairItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable matchresult = CheckItemMatch(BindItemTwo(exp.car, cframe, env, globals), env, globals);
                return matchresult.flatmap(
                    new GenericInternalFunction(this,
                    7,
                    new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continues with the frame produced for X, so S2 starts immediately after X.
        /// </summary>
        public Flowable MatchTripleStart(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchTripleLoop(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Split-point scan for S2, whose deferred continuation is label 6. The frame it extends
        /// already holds S1 and X, so those bindings carry into every later match.
        /// </summary>
        public Flowable MatchTripleLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame plabels = cframe;
            Flowable matchresult = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.S2, seg));
            while (exp != Compound.nil)
            {
                matchresult = MatchTripleItem(exp, cframe, env, globals);
                if (matchresult != KStream.theEmptyStream)
                    return matchresult.interleave(
                     new GenericPromise(this,
                     6,
                     new object[] { exp, iseg, plabels, env, globals }));
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return MatchTripleItem(exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Y to the current element and checks it with IsNumeral. Each surviving frame goes
        /// through label 5 to bind S3 to the rest of the list.
        /// </summary>
        public Flowable MatchTripleItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable matchresult = CheckMatchResult(BindItemOne(exp.car, cframe, env, globals), env, globals);
                return matchresult.flatmap(
                    new GenericInternalFunction(this,
                    5,
                    new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchQuadStart(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindQuadRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// iseg is not read. S3 receives everything after Y, so once Y is accepted the whole
        /// pattern has matched.
        /// </summary>
        public Flowable BindQuadRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
                return cframe = cframe.addBinding(new Binding(SymbolRegistry.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Runs the IsNumeral test with the candidate frame adjoined to the environment. An empty
        /// test result rejects the frame, and a single result that is not Globals.FALSE keeps it. A
        /// multi-valued test result is flat-mapped through label 4, which keeps one copy of the
        /// frame for each non-FALSE value.
        /// </summary>
        public Flowable CheckMatchResult(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable result;
            result = null;
            result = ApplyCheckResult(env.adjoin((Frame)(object)matchresult), globals);
            if (result == KStream.theEmptyStream)
            {
                result = KStream.theEmptyStream;
            }
            else if (result.isSingletonStream())
            {
                if (result != Globals.FALSE)
                {
                    result = matchresult;
                }
                else
                {
                    result = KStream.theEmptyStream;
                }
            }
            else
            {
                result = result.flatmap(
                        new GenericInternalFunction(this,
                         4,
                         new object[] { matchresult }));
                    
            }
            return result;
        }
        /// <summary>
        /// Tests Y, which is the binding that BindItemOne has just added.
        /// </summary>
        public Flowable ApplyCheckResult(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.IsNumeral).apply( env.lookupVariable(SymbolRegistry.Y).crossCons(Compound.nil), null, globals);
        }
        public Flowable BindItemOne(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.Y, exp));
                return cframe;
        }
        /// <summary>
        /// Identical filtering logic to CheckMatchResult, but it tests X and uses label 3 for
        /// multi-valued results.
        /// </summary>
        public Flowable CheckItemMatch(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable result;
            result = null;
            result = ApplyItemCheck(env.adjoin((Frame)(object)matchresult),globals);
            if (result == KStream.theEmptyStream)
            {
                result = KStream.theEmptyStream;
            }
            else if (result.isSingletonStream())
            {
                if (result != Globals.FALSE)
                {
                    result = matchresult;
                }
                else
                {
                    result = KStream.theEmptyStream;
                }
            }
            else
            {
                result = result.flatmap(
                        new GenericInternalFunction(this,
                         3,
                         new object[] {matchresult }));
            }
            return result;
        }
        public Flowable ApplyItemCheck(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.IsNumeral).apply( env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals );
        }
        public Flowable BindItemTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.X, exp));
                return cframe;
        }
        /// <summary>
        /// Right-hand side of rule 1. It applies PlusMarker to S1 ++ (Plus(X, Y) :: (S2 ++ S3)), so
        /// the two matched items are replaced by one call result placed where X was. For example,
        /// (a 1 b 2 c) becomes PlusMarker applied to (a, Plus(1,2), b, c).
        /// </summary>
        public Flowable BuildCompositeRule(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.PlusMarker).apply( env.lookupVariable(SymbolRegistry.S1).crossAppend(env.lookupVariable(SymbolRegistry.Plus).apply(env.lookupVariable(SymbolRegistry.X).crossCons(env.lookupVariable(SymbolRegistry.Y).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.S2).crossAppend(env.lookupVariable(SymbolRegistry.S3).crossAppend(Compound.nil)))), null,  globals);
        }
        /// <summary>
        /// Rule 0 pattern is R1, then an element that is itself a PlusMarker form, then R3. This
        /// starts the R1 split search at the head of the list.
        /// </summary>
        public Flowable MatchChainStart(Compound exp, Environment env, Globals globals)
        {
            Frame framel = PairFrame.nil;
            return this.MatchChainLoop(exp, exp, framel, env, globals);
        }
        /// <summary>
        /// Split-point scan for R1, with label 1 as its deferred continuation to later positions.
        /// </summary>
        public Flowable MatchChainLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame plabels = cframe;
            Flowable first = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.R1, seg));
            while (exp != Compound.nil)
            {
                first = MatchChainItem(exp,cframe, env, globals);
                if (first != KStream.theEmptyStream)
                    return first.interleave(
                     new GenericPromise(this,
                     1,
                     new object[] { exp, iseg, plabels, env, globals }));
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return MatchChainItem(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tests the current element for the nested form. On success, label 0 binds R3 to the
        /// elements after it, using the frame that now holds R2.
        /// </summary>
        public Flowable MatchChainItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable matchresult = MatchFunctorPrefix(exp.car, cframe, env, globals);
                return matchresult.flatmap(
                    new GenericInternalFunction(this,
                    0,
                    new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchChainTailStart(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindChainTail(exp, exp, cframe, env, globals);
        }
        public Flowable BindChainTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.R3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// WfeHelper.wfeFunctorCheckExpression returns null when the element does not match as a
        /// PlusMarker form, and the element is then rejected. Otherwise the cdr of the returned
        /// compound, which holds the nested form's arguments, becomes R2.
        /// </summary>
        public Flowable MatchFunctorPrefix(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp check;
            if ((check = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PlusMarker)) != null)
            {
                return MatchFunctorArgs(((Compound)check).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindFunctorRest(exp, exp, cframe, env, globals);
        }
        public Flowable BindFunctorRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
                return cframe = cframe.addBinding(new Binding(SymbolRegistry.R2, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Right-hand side of rule 0: R1 ++ R2 ++ R3 passed to PlusMarker, which splices the nested
        /// form's arguments into the outer list.
        /// </summary>
        public Flowable ApplyFunctorPattern(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.PlusMarker).apply( env.lookupVariable(SymbolRegistry.R1).crossAppend(env.lookupVariable(SymbolRegistry.R2).crossAppend(env.lookupVariable(SymbolRegistry.R3).crossAppend(Compound.nil))), null, globals );
        }
        /// <summary>
        /// Resumes a suspended step. Labels 10, 8, 6 and 1 restart a split loop one cell further
        /// on, using the saved state array. Labels 7, 5 and 0 continue a pattern with arg as the
        /// frame just produced. Labels 4 and 3 keep or drop a frame according to a predicate value.
        /// Labels 11, 9 and 2 evaluate a rule's right-hand side for one matched frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 11:
                    // arg's head is the matched frame. addjoinresult is a static field on
                    // InternalFunction, so its value is shared by every closure and is overwritten
                    // on each such call.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = this.ApplyMatchedPattern(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 10:
                    result = this.MatchSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 9:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = this.BuildCompositeRule(InternalFunction.addjoinresult,(Globals) state[0]);
                    break;
                case 8:
                    result = this.MatchPairsLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 7:
                    result = this.MatchTripleStart((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 6:
                    result = this.MatchTripleLoop(((Compound)state[0]).cdr,(Compound) state[1],(Frame) state[2],(Environment) state[3], (Globals)state[4]);
                    break;
                case 5:
                   result = this.MatchQuadStart((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                case 4:
                    // Only an exact Globals.FALSE rejects the frame, and any other predicate value
                    // keeps the saved frame in state[0].
                    if (!(arg == Globals.FALSE))
                    {
                        result = (Flowable)(state[0]);
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 3:
                    if (!(arg == Globals.FALSE))
                    {
                        result = (Flowable)(state[0]);
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = this.ApplyFunctorPattern(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 1:
                    result = this.MatchChainLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 0:
                    result = this.MatchChainTailStart((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Chooses among the rules in apply, with 0 to 3 handled there. getcopy preserves it so
        /// that a copy runs the same rule.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored, which is why getcopy can pass null for it.
        /// </summary>
        public RuleClosure4(int cid, Environment env, Globals globals): base(env){
            this.closureid = cid;
        }
        /// <summary>
        /// When exp is SymbolRegistry.CallXOperator, every match is flat-mapped to its
        /// right-hand-side result. Otherwise only the first match's frame is evaluated.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable isresultnoone = null;
            switch (this.closureid)
            {
				case 3:
                    // isresultnoone is a Frame, so getHead is used here to obtain the frame from
                    // the stream.
                    isresultnoone = MatchSingleItem(args, env,globals);
                    if (isresultnoone != KStream.theEmptyStream)
                    {
                        result = ResolveSingleBinding(env.adjoin((Frame)(object)isresultnoone.getHead()), globals);
                    }
                    break;
                case 2:
                    isresultnoone = MatchSegmentFromStart(args, env,globals);
                    if (isresultnoone != KStream.theEmptyStream)
                    {
                        if (exp != SymbolRegistry.CallXOperator)
                            result = ApplyMatchedPattern(env.adjoin((Frame)(object)isresultnoone.getHead()),globals);
                        else
                    result = isresultnoone.flatmap(
                        new GenericInternalFunction(this,
                        11,
                        new object[] { globals}));
                    }
                break;


                case 1:
                    isresultnoone = MatchPairsStart(args, env, globals);
                    if (isresultnoone != KStream.theEmptyStream)
                    {
                        if (exp != SymbolRegistry.CallXOperator)
                            result = BuildCompositeRule(env.adjoin((Frame)(object)isresultnoone.getHead()),globals);
                        else
                        result = isresultnoone.flatmap(
                        new GenericInternalFunction(this,
                        9,
                        new object[] { globals }));
                }
                    break;




                case 0:
                    isresultnoone = MatchChainStart(args, env, globals);
                    if (isresultnoone != KStream.theEmptyStream)
                    {
                        if (exp != SymbolRegistry.CallXOperator)
                            result = ApplyFunctorPattern(env.adjoin((Frame)(object)isresultnoone.getHead()),globals);
                        else
                        result = isresultnoone.flatmap(
                        new GenericInternalFunction(this,
                        2,
                        new object[] { globals }));
                    }
                break;
            }
            // A failed match yields the empty stream for CallXOperator, returns exp unchanged when
            // exp is a symbol atom, and throws OutOfTheLanguageException for any other exp.
            if (isresultnoone == KStream.theEmptyStream)
            {
                if (exp == SymbolRegistry.CallXOperator)
                {
                    return KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    return exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
		
        /// <summary>
        /// Builds a fresh closure over the given environment with the same rule id. Match state is
        /// held only in locals and continuations, never in fields, so nothing else needs to be
        /// carried over.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new RuleClosure4(closureid, env, null);
        }
    }
}
