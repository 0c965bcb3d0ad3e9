/*
 * Implements four clause bodies of a key-value cache that keeps its entries as epair terms inside
 * a segment; closureid chooses which body runs. apply matches the argument list against that
 * body's parameter pattern to get a frame, adjoins the frame to the closure's environment, and
 * then evaluates the body. call resumes the lazy continuations (promises and flatmap functions)
 * created along the way, dispatching on their label. Case 3 looks up a key, moves the matching
 * entry to the front of TheCache and returns its value. Case 2 resets TheCache, case 1 yields an
 * empty segment when N <= 0, and case 0 prepends one epair of two nils to CreateCache applied to N
 * − 1.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_gjyfe_dbdif_mtq {
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    
    
    [System.SerializableAttribute()]
    public class QueryClosure : ClosureAtom {
        
        /// <summary>
        /// Selects the body that apply runs and is kept by getcopy. Only 0 to 3 are handled; any
        /// other value leaves matchresult null, so apply returns null instead of taking the failure
        /// path.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored; getcopy passes null for it.
        /// </summary>
        public QueryClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Each case first matches args into a frame stream, and the body runs only when that
        /// stream is not theEmptyStream. The shared failure handling after the switch then decides
        /// what a non-matching call returns.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable retval = null;
            Flowable matchresult = null;
            switch (this.closureid) {
                case 3:
                    // Needs exactly one argument, bound to Key; the body then searches TheCache
                    // for it.
                    matchresult = this.BindQueryArgument(args, this.env, globals);
                    if ((matchresult != KStream.theEmptyStream)) {
                        retval = this.StartQuery(this.env.adjoin(((Frame)(matchresult.getHead()))), globals);
                    }
                    break;
                case 2:
                    // Matches only an empty argument list; PairFrame.nil serves as the empty frame
                    // that is adjoined before TheCache is rebuilt.
                    if ((args == Compound.nil)) {
                        matchresult = PairFrame.nil;
                        retval = this.CollectAnswers(this.env.adjoin(((Frame)(matchresult.getHead()))), globals);
                    }
                    else {
                        matchresult = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    matchresult = this.MatchInput(args, this.env, globals);
                    if ((matchresult != KStream.theEmptyStream)) {
                        // When the call came through CallXOperatorName, every frame the guard
                        // produced is finished via continuation label 1. Otherwise only the first
                        // frame is used.
                        if ((exp != CacheSymbols.CallXOperatorName)) {
                            retval = this.FinishQuery(this.env.adjoin(((Frame)(matchresult.getHead()))), globals);
                        }
                        else {
                            retval = matchresult.flatmap(new GenericInternalFunction(this, 1, new object[] {
                                        globals}));
                        }
                    }
                    break;
                case 0:
                    matchresult = this.BindFirstSymbol(args, this.env, globals);
                    if ((matchresult != KStream.theEmptyStream)) {
                        retval = this.BuildAnswers(this.env.adjoin(((Frame)(matchresult.getHead()))), globals);
                    }
                    break;
            }
            // A failed match yields the empty stream in the CallXOperatorName context. Otherwise a
            // symbol is returned as it stands, and any other expression raises
            // OutOfTheLanguageException.
            if ((matchresult == KStream.theEmptyStream)) {
                if ((exp == CacheSymbols.CallXOperatorName)) {
                    retval = KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        retval = exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return retval;
        }
        
        /// <summary>
        /// Resumes continuations created by this closure. state holds the values captured when the
        /// promise or function was built, and arg is the value being fed in by the stream.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable retval = null;
            switch (label) {
                case 3:
                    // Retries the segment search one element further along (state[0].cdr), using
                    // the frame from before S1 was bound, so later matching entries are found
                    // lazily.
                    retval = this.MatchSegments(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 2:
                    // arg is the frame that MatchItem produced, which already holds Value; S2 is
                    // added to it for the elements after the match.
                    retval = this.MatchRemainder(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 1:
                    // The adjoined environment passes through the static
                    // InternalFunction.addjoinresult field before FinishQuery reads it.
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    retval = this.FinishQuery(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 0:
                    // Filters the guard results: any result other than FALSE yields the captured
                    // frame, and FALSE removes this solution.
                    if ((arg != Globals.FALSE)) {
                        retval = ((Flowable)(state[0]));
                    }
                    else {
                        return KStream.theEmptyStream;
                    }
                    break;
            }
            return retval;
        }
        
        /// <summary>
        /// The copy gets the same body selector but is bound to the new environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new QueryClosure(this.closureid, env, null);
        }
        
        /// <summary>
        /// Succeeds only for a list of exactly one element. For example, (k) binds Key to k, while
        /// () and (k x) both give theEmptyStream.
        /// </summary>
        public Flowable BindQueryArgument(Compound exp, Environment env, Globals globals) {
            Frame matchresult = PairFrame.nil;
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                matchresult = matchresult.addBinding(new Binding(CacheSymbols.KeyName, ((Flowable)(exp.car))));
                return matchresult;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable StartQuery(Environment env, Globals globals) {
            return this.ExecuteQuery(env, globals);
        }
        
        public Flowable ExecuteQuery(Environment env, Globals globals) {
            // Evaluates (epair Key TheCache) and matches only its first solution against the
            // pattern epair(AKey, segment), which scans the cache segment for the entry.
            Sexp tmp0 = env.lookupVariable(CacheSymbols.EpairName).apply(env.lookupVariable(CacheSymbols.KeyName).crossCons(env.lookupVariable(CacheSymbols.TheCacheName).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).getHead();
            Flowable matchresult = null;
            Frame cframe = PairFrame.nil;
            if ((KStream.theEmptyStream != (matchresult = this.MatchPattern(tmp0, cframe, env, globals)))) {
                env = env.adjoin(((Frame)(matchresult.getHead())));
                // The adjoined frame supplies AKey, Value, S1 and S2 for the cache rewrite.
                return this.ForceSolutions(env, globals);
            }
            else {
                matchresult = PairFrame.nil;
                // A key with no entry in the cache returns nil, and TheCache is left as it was.
                return Compound.nil;
            }
        }
        
        public Flowable ForceSolutions(Environment env, Globals globals) {
            // Rebuilds TheCache as a segment of epair(AKey, Value), then the S1 elements, then the
            // S2 elements, so the found entry moves to the front. For example, cache [(epair a 1)
            // (epair b 2) (epair c 3)] looked up with b becomes [(epair b 2) (epair a 1) (epair c
            // 3)], and 2 is returned.
            env.setVariable(CacheSymbols.TheCacheName, env.lookupVariable(CacheSymbols.SegmentName).apply(env.lookupVariable(CacheSymbols.EpairName).apply(env.lookupVariable(CacheSymbols.AKeyName).crossCons(env.lookupVariable(CacheSymbols.ValueName).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(env.lookupVariable(CacheSymbols.S1Name).crossAppend(env.lookupVariable(CacheSymbols.S2Name).crossAppend(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals)).forceAllSolutions();
			return env.lookupVariable(CacheSymbols.ValueName);
        }
        
        public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Accepts only an expression whose functor is EpairName; its argument list is passed
            // on.
            if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CacheSymbols.EpairName)))) {
                return this.MatchPatternPair(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds AKey to the first argument and requires exactly one more argument, which must be
        /// the cache segment.
        /// </summary>
        public Flowable MatchPatternPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool tmp1 = (exp == Compound.nil);
            if ((tmp1 == false)) {
                cframe = cframe.addBinding(new Binding(CacheSymbols.AKeyName, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            tmp1 = ((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil));
            if ((tmp1 == false)) {
                return this.MatchSegmentAtom(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Anything that is not a SegmentAtom, such as a plain list, fails the match.
            if ((exp is SegmentAtom)) {
                return this.MatchSegmentList(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries each position of the segment in turn as the location of the entry. S1 covers the
        /// elements from the start of the segment up to the current position.
        /// </summary>
        public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame pframe = cframe;
            Flowable matchresult = null;
            // segresults is bound into cframe and then has its end moved forward by setEnd, so the
            // S1 binding grows as non-matching elements are skipped.
            SegmentAtom segresults = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(CacheSymbols.S1Name, ((Flowable)(segresults))));
            while ((exp != Compound.nil)) {
                if ((KStream.theEmptyStream != (matchresult = this.MatchElements(exp, cframe, env, globals)))) {
                    // On the first match the solution is returned at once, and a promise with
                    // label 3 resumes the search after this position if more solutions are
                    // demanded.
                    return matchresult.interleave(new GenericPromise(this, 3, new object[] {
                                exp, 
                                iseg, 
                                pframe, 
                                env, 
                                globals}));
                }
                exp = exp.cdr;
                segresults.setEnd(exp);
            }
            // exp is nil here, so this call always returns theEmptyStream.
            return this.MatchElements(exp, cframe, env, globals);
        }
        
        public Flowable MatchElements(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                // Matches the current element as an entry and then, through label 2, binds S2 to
                // the elements that follow it.
                return this.MatchItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] {
                                exp.cdr, 
                                env, 
                                globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchRemainder(Compound exp, Frame cframe, Environment env, Globals globals) {
            return this.BindRemainder(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // S2 runs from exp to the end of the list; for the last element it is an empty
            // segment.
            return cframe = cframe.addBinding(new Binding(CacheSymbols.S2Name, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil)))))));
        }
        
        public Flowable MatchItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CacheSymbols.EpairName)))) {
                return this.MatchBinaryPair(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchBinaryPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The entry must have exactly two arguments, and its key must be equalp to AKey. Then
            // Value is bound to the second argument.
            bool tmp2 = (exp.Length() != 2);
            if ((tmp2 == false)) {
                tmp2 = cframe.getBinding(CacheSymbols.AKeyName).firstValue().equalp(exp.car);
                if ((tmp2 == false)) {
                    return KStream.theEmptyStream;
                }
                else {
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(CacheSymbols.ValueName, ((Flowable)(exp.car))));
                    exp = exp.cdr;
                    return cframe;
                }
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable CollectAnswers(Environment env, Globals globals) {
            // Stores CreateCache applied to CacheSize in TheCache and returns whatever setVariable
            // returns.
            return env.setVariable(CacheSymbols.TheCacheName, env.lookupVariable(CacheSymbols.CreateCacheName).apply(env.lookupVariable(CacheSymbols.CacheSizeName).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals));
        }
        
        public Flowable MatchInput(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                // Only a single argument is accepted; it is bound to N and then checked by the
                // guard.
                return this.ProcessMatch(this.BindMatch(exp.car, cframe, env, globals), env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Applies the guard (&lt;= N 0) to the candidate frame and keeps the frame only where the
        /// guard is not FALSE.
        /// </summary>
        public Flowable ProcessMatch(Flowable matchresult, Environment env, Globals globals) {
            if ((matchresult == KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            Flowable mframe = null;
            mframe = this.TestMatch(env.adjoin(((Frame)(matchresult))), globals);
            if ((mframe == KStream.theEmptyStream)) {
                mframe = KStream.theEmptyStream;
            }
            else {
                // A single guard result is tested directly; several results are filtered one by
                // one through continuation label 0.
                if (mframe.isSingletonStream()) {
                    if ((mframe != Globals.FALSE)) {
                        mframe = matchresult;
                    }
                    else {
                        mframe = KStream.theEmptyStream;
                    }
                }
                else {
                    mframe = mframe.flatmap(new GenericInternalFunction(this, 0, new object[] {
                                matchresult}));
                }
            }
            return mframe;
        }
        
        public Flowable TestMatch(Environment env, Globals globals) {
            // Evaluates (<= N 0) in the adjoined environment.
            return env.lookupVariable(CacheSymbols.LessOrEqualName).apply(env.lookupVariable(CacheSymbols.NName).crossCons(((Sexp)(CacheConstants.ZeroAtom)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
        }
        
        public Flowable BindMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(CacheSymbols.NName, ((Flowable)(exp))));
            return cframe;
        }
        
        public Flowable FinishQuery(Environment env, Globals globals) {
            // Calls Segment with no arguments, giving an empty segment.
            return env.lookupVariable(CacheSymbols.SegmentName).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Binds N to the single argument with no guard, so this body does not test N against 0.
        /// </summary>
        public Flowable BindFirstSymbol(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                cframe = cframe.addBinding(new Binding(CacheSymbols.NName, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BuildAnswers(Environment env, Globals globals) {
            Flowable tmp3 = env.lookupVariable(CacheSymbols.SegmentName);
            Flowable tmp4 = env.lookupVariable(CacheSymbols.EpairName);
            Compound tmp5;
            // The argument list (nil nil) is built once and kept in the static
            // CacheConstants.CachedArgs, which all instances reuse.
            if ((CacheConstants.CachedArgs != null)) {
                tmp5 = CacheConstants.CachedArgs;
            }
            else {
                tmp5 = new Compound(((Sexp)(Compound.nil)), new Compound(((Sexp)(Compound.nil)), ((Compound)(Compound.nil))));
                CacheConstants.CachedArgs = tmp5;
            }
            // Returns Segment applied to epair(nil, nil) followed by the elements of CreateCache
            // applied to (N − 1).
            return tmp3.apply(tmp4.apply(tmp5, ((Flowable)(null)), globals).crossCons(env.lookupVariable(CacheSymbols.CreateCacheName).apply(env.lookupVariable(CacheSymbols.MinusName).apply(env.lookupVariable(CacheSymbols.NName).crossCons(((Sexp)(CacheConstants.OneAtom)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals).crossAppend(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
        }
    }
}
