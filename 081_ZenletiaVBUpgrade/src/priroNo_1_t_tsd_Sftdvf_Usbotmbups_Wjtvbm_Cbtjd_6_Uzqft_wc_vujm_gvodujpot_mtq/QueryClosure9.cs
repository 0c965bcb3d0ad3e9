/*
 * Implements four small rules behind one closure, with closureid choosing the rule. Each apply
 * call runs a matcher that turns the argument list into a binding frame or the empty stream. The
 * chosen body then runs in the closure's environment extended with that frame. Matchers that
 * produce alternatives lazily hand a label and a captured state array to call, which resumes the
 * right method when the stream is forced. When nothing matches, apply returns the empty stream for
 * CallXOperator calls, returns exp itself when it is a symbol, and throws for anything else.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.exceptions;
    
    /// <summary>
    /// One class serves all four rules; closureid, not a subclass, decides which matcher and body
    /// apply uses, and getcopy carries that choice over to the new environment.
    /// </summary>
    [System.Serializable()]
    public class QueryClosure9 : ClosureAtom
    {
        /// <summary>
        /// 3 converts a NumericCharsString argument, 2 returns its single argument, 1 strips an
        /// UnderscoreChar, AtChar pair from a string, and 0 tests a Dot functor expression with
        /// Item and Id operands.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is accepted but not stored, which is why getcopy can pass null for it.
        /// </summary>
        public QueryClosure9(int cid, Environment env, Globals globals)
            : 
                base(env)
        {
            closureid = cid;
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            // Holds the matcher's result; the fallback after the dispatch compares it with the
            // empty stream to tell a failed match apart.
            Flowable local_173537 = null;
            if ((closureid == 3))
            {
                // Rule 3 rejects empty and multi-element lists, then requires the
                // NumericCharsString type; the argument is bound as Str.
                local_173537 = MatchSingleArgument(args, env, globals);
                if ((local_173537 != KStream.theEmptyStream))
                {
                    // The matcher returns a frame directly, so its head is the bindings adjoined
                    // onto the closure's environment for the body.
                    result = ApplyCollectedArguments(env.adjoin((Frame)local_173537.getHead()), globals);
                }
            }
            else
            {
                if ((closureid == 2))
                {
                    // Rule 2 binds any single argument to AnyOtherValue and hands it back
                    // unchanged.
                    local_173537 = BindSingleOperand(args, env, globals);
                    if ((local_173537 != KStream.theEmptyStream))
                    {
                        result = ResolveOperand(env.adjoin((Frame)local_173537.getHead()), globals);
                    }
                }
                else
                {
                    if ((closureid == 1))
                    {
                        // Rule 1 needs exactly two arguments, bound as Str and Substr.
                        local_173537 = BindPairArguments(args, env, globals);
                        if ((local_173537 != KStream.theEmptyStream))
                        {
                            result = EvaluateTest(env.adjoin((Frame)local_173537.getHead()), globals);
                        }
                    }
                    else
                    {
                        if ((closureid == 0))
                        {
                            // Rule 0 needs one argument in Dot functor form with two operands.
                            local_173537 = MatchSingleExpression(args, env, globals);
                            if ((local_173537 != KStream.theEmptyStream))
                            {
                                // For an ordinary call only the first matching frame is evaluated.
                                if ((exp != Symbols.CallXOperator))
                                {
                                    result = EvaluateFirstBranch(env.adjoin((Frame)local_173537.getHead()), globals);
                                }
                                else
                                {
                                    // Under CallXOperator every frame in the match stream is
                                    // evaluated through call label 1, so all solutions are
                                    // produced instead of just the first.
                                    Flowable local_141210 = local_173537;
                                    result = local_141210.flatmap(new GenericInternalFunction(this, 1, new object[] {
                                                        globals}));
                                }
                            }
                        }
                    }
                }
            }
            // With no match, a CallXOperator call yields no solutions, a symbol evaluates to
            // itself, and any other expression raises OutOfTheLanguageException.
            if ((local_173537 == KStream.theEmptyStream))
            {
                if ((exp == Symbols.CallXOperator))
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is SymbolAtom))
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Resumes work deferred by apply, FlatMapMatches and InterleaveSegments; label identifies
        /// the site, and state holds the values captured there in the order that site stored them.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            if ((label == 2))
            {
                // Label 2 continues the split search one element past the position that just
                // matched, starting again from the frame saved before S1 was added.
                result = InterleaveSegments(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
            }
            else
            {
                if ((label == 1))
                {
                    // The adjoined environment goes through the shared static
                    // InternalFunction.addjoinresult, so each label 1 call overwrites what the
                    // previous one left there.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = EvaluateFirstBranch(InternalFunction.addjoinresult, ((Globals)(state[0])));
                }
                else
                {
                    if ((label == 0))
                    {
                        // Label 0 receives each frame from the functor match and adds Dot bound to
                        // the whole original argument.
                        result = BindSingleton(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    }
                }
            }
            return result;
        }
        
        public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // The argument count is checked before the type test, so exp.car is never read on an
            // empty list.
            if (((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                if (AMHelper.isType(Symbols.NumericCharsString, exp.car, env, globals))
                {
                    cframe = cframe.addBinding(new Binding(Symbols.Str, ((Flowable)(exp.car))));
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }
        
        public Flowable ApplyCollectedArguments(Environment env, Globals globals)
        {
            // StringToNumber gets a one-element argument list built by consing Str onto nil.
            return env.lookupVariable(Symbols.StringToNumber).apply(env.lookupVariable(Symbols.Str).crossCons(Compound.nil), null, globals);
        }
        
        public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                // No type test here: any single value matches.
                cframe = cframe.addBinding(new Binding(Symbols.AnyOtherValue, ((Flowable)(exp.car))));
                return cframe;
            }
        }
        
        public Flowable ResolveOperand(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.AnyOtherValue);
        }
        
        public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Both car reads below rely on this length check.
            if ((exp.Length() != 2))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Binding(Symbols.Str, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Substr, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
        }
        
        public Flowable EvaluateTest(Environment env, Globals globals)
        {
            // Equal compares Substr with UnderscoreAtSuffix; on a mismatch Str comes back
            // unchanged, because the inner test compares the TRUE constant's head with FALSE, and
            // on a match the pair is removed from Str.
            if (env.lookupVariable(Symbols.Equal).apply(env.lookupVariable(Symbols.Substr).crossCons(UpgradeSymbols.UnderscoreAtSuffix.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)
            {
                if (Globals.TRUE.getHead() == Globals.FALSE)
                {
                    return Globals.FALSE;
                }
                else
                {
                    return env.lookupVariable(Symbols.Str);
                }
            }
            else
            {
                return ExtendAndApply(env, globals);
            }
        }

        public Flowable ExtendAndApply(Environment env, Globals globals)
        {
            // Only Str's head is examined, and only the first frame from MatchStringAtom is used,
            // so just the first UnderscoreChar, AtChar pair is removed.
            Sexp expr = env.lookupVariable(Symbols.Str).getHead();
            Flowable dresult = null;
            Frame cframe = PairFrame.nil;
            if ((dresult = MatchStringAtom(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)dresult.getHead());
                // S1 holds the elements before the pair and S2 those after it, both passed to
                // String through crossAppend; for a string ab_@cd, S1 is ab and S2 is cd.
                return env.lookupVariable(Symbols.String).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil)), null, globals);
            }
            else
            {
                // Without a match, an empty frame is adjoined and Str is returned as it was.
                dresult = PairFrame.nil;
                env = env.adjoin((Frame)dresult.getHead());
                return env.lookupVariable(Symbols.Str);
            }
        }
        
        public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Non-string values never match; a string becomes a character list for the segment
            // search.
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
            {
                return MatchCharSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchCharSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return InterleaveSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Walks exp, trying SkipKeywords at each position, while S1 is a SegmentAtom running from
        /// iseg to the current position. For ab_@cd, positions a and b fail and setEnd widens S1 to
        /// ab; at _ the match succeeds and binds S2 to cd. The first success returns at once,
        /// interleaved with a label 2 promise, so later split points are searched only when the
        /// stream is forced.
        /// </summary>
        public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // cframe0 is kept without S1 so a resumed scan can bind its own SegmentAtom instead of
            // extending this one.
            Frame cframe0 = cframe;
            Flowable dresult = null;
            SegmentAtom sa = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, ((Flowable)(sa))));
            while ((exp != Compound.nil))
            {
                if ((dresult = SkipKeywords(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Flowable local_141248 = dresult;
                    QueryClosure9 local_141249 = this;
                    int local_141250 = 2;
                    object[] local_141251 = new object[5];
                    local_141251[0] = exp;
                    local_141251[1] = iseg;
                    local_141251[2] = cframe0;
                    local_141251[3] = env;
                    local_141251[4] = globals;
                    return local_141248.interleave(new GenericPromise(local_141249, local_141250, local_141251));
                }
                exp = exp.cdr;
                // S1's end moves only after a failed attempt, so a frame that has already been
                // returned never sees its segment change.
                sa.setEnd(exp);
            }
            // exp is nil here, so SkipKeywords yields the empty stream and a string with no pair
            // gives no frames.
            return SkipKeywords(exp, cframe, env, globals);
        }
        
        public Flowable SkipKeywords(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The current element must be UnderscoreChar, immediately followed by AtChar; if
            // either is missing or the list ends early, the result is the empty stream.
            if (((exp != Compound.nil) 
                        && exp.car.equalp(UpgradeSymbols.UnderscoreChar)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (((exp != Compound.nil) 
                        && exp.car.equalp(UpgradeSymbols.AtChar)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // S2 runs from just after the pair to the end of the list, and the extended frame is
            // returned as the single result.
            return cframe = cframe.addBinding(new Binding(Symbols.S2, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }
        
        /// <summary>
        /// Exactly one argument is required; its frame starts empty.
        /// </summary>
        public Flowable MatchSingleExpression(Compound exp, Environment env, Globals globals)
        {
            Frame dresult = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                return FlatMapMatches(exp.car, dresult, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable FlatMapMatches(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable dresult = null;
            // Each frame from the functor match goes through call label 0, which adds Dot.
            dresult = MatchFunctorExpression(exp, cframe, env, globals);
            Flowable local_141262 = dresult;
            QueryClosure9 local_141263 = this;
            int local_141264 = 0;
            object[] local_141265 = new object[3];
            local_141265[0] = exp;
            local_141265[1] = env;
            local_141265[2] = globals;
            return local_141262.flatmap(new GenericInternalFunction(local_141263, local_141264, local_141265));
        }
        
        public Flowable BindSingleton(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.Dot, ((Flowable)(exp))));
            return cframe;
        }
        
        public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null when exp lacks the DotSymbol functor; otherwise
            // the cdr of the compound it returns holds the operands.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotSymbol);
            if ((exp != null))
            {
                return BindOperandPair(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindOperandPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two operands are accepted: the first is bound as Item and the second as Id.
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(Symbols.Item, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Id, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Redefines IsLibrary in this environment as its result for Item, forcing all solutions
        /// first, so both later tests read that value instead of calling the procedure again. The
        /// result is TRUE when IsLibrary is not FALSE and IsEnumElement holds for Dot. When
        /// IsLibrary is not FALSE and IsConst holds for Id, the second branch's answer is returned.
        /// In every other case the result is FALSE.
        /// </summary>
        public Flowable EvaluateFirstBranch(Environment env, Globals globals)
        {
            ((Sexp)(env.defineVariable(Symbols.IsLibrary, env.lookupVariable(Symbols.IsLibrary).apply(env.lookupVariable(Symbols.Item).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
            Flowable local_137767;
            if ((((env.lookupVariable(Symbols.IsLibrary).getHead() == Globals.FALSE) ? Globals.FALSE : env.lookupVariable(Symbols.IsEnumElement).apply(env.lookupVariable(Symbols.Dot).crossCons(Compound.nil), null, globals)).getHead() != Globals.FALSE))
            {
                local_137767 = Globals.TRUE;
            }
            else
            {
                if ((((env.lookupVariable(Symbols.IsLibrary).getHead() == Globals.FALSE) ? Globals.FALSE : env.lookupVariable(Symbols.IsConst).apply(env.lookupVariable(Symbols.Id).crossCons(Compound.nil), null, globals)).getHead() != Globals.FALSE))
                {
                    local_137767 = EvaluateSecondBranch(env, globals);
                }
                else
                {
                    // Both arms yield FALSE.
                    if ((Globals.TRUE.getHead() != Globals.FALSE))
                    {
                        Flowable local_141233 = Globals.FALSE;
                        local_137767 = local_141233;
                    }
                    else
                    {
                        local_137767 = Globals.FALSE;
                    }
                }
            }
            return local_137767;
        }
        
        /// <summary>
        /// Stores LibName as GetLastLeftSide of Id's module, found through the symbol table with
        /// GetModule, then compares it with Equal against Item's complete name from the same table.
        /// </summary>
        public Flowable EvaluateSecondBranch(Environment env, Globals globals)
        {
            ((Sexp)(env.defineVariable(Symbols.LibName, env.lookupVariable(Symbols.GetLastLeftSide).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetModule, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Id).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
            return env.lookupVariable(Symbols.Equal).apply(env.lookupVariable(Symbols.LibName).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Item).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        
        public override ClosureAtom getcopy(Environment env)
        {
            // closureid is kept, so the copy runs the same rule in the new environment; globals is
            // not stored by the constructor, so the null passed here is not kept either.
            return new QueryClosure9(closureid, env, null);
        }
    }
}
