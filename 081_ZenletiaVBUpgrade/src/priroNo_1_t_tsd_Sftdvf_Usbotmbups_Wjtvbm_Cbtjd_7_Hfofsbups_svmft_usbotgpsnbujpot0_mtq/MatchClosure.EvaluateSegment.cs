/*
 * Matches s-expression patterns against lists by search. The methods return a Flowable, where
 * KStream.theEmptyStream means no match and a returned Frame is a one-solution result. flatmap
 * passes each solution frame to a GenericInternalFunction continuation on this closure, which
 * carries the rest of the list and the environment. Segment searches bind a mutable SegmentAtom
 * and widen it one element at a time, interleaving a deferred GenericPromise so that later
 * alternatives are produced lazily. Guard steps evaluate procedures in the environment adjoined
 * with the candidate frame, and they keep that frame unless the answer is Globals.FALSE.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    public partial class MatchClosure : ClosureAtom
    {
        /// <summary>
        /// Tries each split of the list starting at iseg. V1 is bound to the prefix [iseg, exp),
        /// and the remainder from exp must satisfy EvaluateBody. For (a b c), the body is tried on
        /// (a b c) with an empty V1, then on (b c) with V1 = (a), then on (c) with V1 = (a b).
        /// </summary>
        public Flowable EvaluateSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Keeps the frame from before V1 is bound, so that the deferred promise receives a
            // frame without the binding made here.
            Frame savedFrame = cframe;
            Flowable cursor = null;
            // One SegmentAtom object sits inside the binding, so setEnd below changes what V1
            // denotes in cframe without adding another binding.
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.V1, segment));
            while (exp != Compound.nil)
            {
                if ((cursor = EvaluateBody(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The first non-empty result ends the loop, and interleave merges it with the
                    // promise's results, built from the current position, the segment start and
                    // the unbound frame.
                    return cursor.interleave(new GenericPromise(this, 37, new object[] { 
                        exp, iseg, savedFrame, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // exp is nil here, so EvaluateBody returns the empty stream because no split matched.
            return EvaluateBody(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the first element with MatchSegmentExpression, and feeds every frame it yields
        /// to a continuation holding the remaining elements. An empty list fails rather than
        /// succeeding.
        /// </summary>
        public Flowable EvaluateBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchSegmentExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 36, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Starts a V2 segment search whose segment begins at the head of the list.
        /// </summary>
        public Flowable EvaluateSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.EvaluateSegmentWithTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Follows the same widening-split search as EvaluateSegment, binding V2 and matching the
        /// remainder with EvaluateExpressionList2.
        /// </summary>
        public Flowable EvaluateSegmentWithTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame savedFrame = cframe;
            Flowable cursor = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.V2, segment));
            while (exp != Compound.nil)
            {
                if ((cursor = this.EvaluateExpressionList2(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return cursor.interleave(new GenericPromise(this, 35, new object[] { 
                        exp, iseg, savedFrame, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // exp is nil at this point, so this returns the empty stream.
            return this.EvaluateExpressionList2(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires at least one element, matches it with MatchFunctorArguments2, and chains each
        /// resulting frame to a continuation for the tail.
        /// </summary>
        public Flowable EvaluateExpressionList2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return this.MatchFunctorArguments2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 34, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindSegment2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindSegmentFrame(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Rest2 to a segment running from exp to the end of the list. The updated frame is
        /// the single solution.
        /// </summary>
        public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(SymbolRegistry.Rest2, new SegmentAtom(exp, Compound.nil))));
        }

        /// <summary>
        /// Accepts an expression only when the VariableMarker head check returns non-null. That
        /// result is treated as a Compound, and its argument list is matched element by element.
        /// </summary>
        public Flowable MatchFunctorArguments2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VariableMarker)) != null)
            {
                return this.EvaluateArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// An empty argument list yields no solutions. Otherwise the first argument goes to
        /// MatchArgumentList and the rest goes to the continuation.
        /// </summary>
        public Flowable EvaluateArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return this.MatchArgumentList(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 33, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindArgumentFrame(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds VariableRest to everything from exp to the end of the list, returning the frame as
        /// one solution.
        /// </summary>
        public Flowable BindArgumentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(SymbolRegistry.VariableRest, new SegmentAtom(exp, Compound.nil))));
        }

        /// <summary>
        /// Passes the arguments of a VarMarker-headed expression to BindFirstArgument. Any other
        /// expression fails.
        /// </summary>
        public Flowable MatchArgumentList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VarMarker)) != null)
            {
                return this.BindFirstArgument(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs at least one argument. For arguments (x y z), VarName is bound to x and Rest1 to
        /// the segment (y z), and with no arguments the match fails.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.VarName, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.BindRemainingArguments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Rest1 to the segment from exp to nil. For a single argument, that segment is
        /// empty.
        /// </summary>
        public Flowable BindRemainingArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(SymbolRegistry.Rest1, new SegmentAtom(exp, Compound.nil))));
        }

        /// <summary>
        /// Succeeds only for a StaticMarker-headed expression that has no arguments, as checked by
        /// CheckEndOfSegment.
        /// </summary>
        public Flowable MatchSegmentExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.StaticMarker)) != null)
            {
                return this.CheckEndOfSegment(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// A nil argument list returns the unchanged frame as one solution. Any leftover argument
        /// fails the match.
        /// </summary>
        public Flowable CheckEndOfSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches an implements pattern, then sends each surviving frame to a continuation that
        /// also carries the original expression.
        /// </summary>
        public Flowable EvaluateMatchResult(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable matchresult = null;
            matchresult = this.MatchPatternExpression(exp, cframe, env, globals);
            return matchresult.flatmap(new GenericInternalFunction(this, 32, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Binds InternalImplements to the whole expression and returns the extended frame.
        /// </summary>
        public Flowable BindPatternFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.InternalImplements, exp));
            return cframe;
        }

        /// <summary>
        /// Requires an ImplementsMarker head, then delegates the argument check to
        /// ProcessPatternMatch.
        /// </summary>
        public Flowable MatchPatternExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ImplementsMarker)) != null)
            {
                return this.ProcessPatternMatch(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ProcessPatternMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument is allowed. (implements) and (implements a b) both fail.
            if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            // Binds the single argument as ImplementMethodName, then runs the guard over that
            // frame.
            return this.ApplyMatchResult(this.BindMatchedExpression(exp.car, cframe, env, globals), env, globals);
        }

        /// <summary>
        /// Runs a guard over a candidate frame. LookupMatchProcedure is evaluated with the frame
        /// adjoined to env, and an empty guard result rejects the frame.
        /// </summary>
        public Flowable ApplyMatchResult(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable matchresult2;
            if (matchresult != KStream.theEmptyStream)
            {
                matchresult2 = null;
                matchresult2 = this.LookupMatchProcedure(env.adjoin((Frame)matchresult), globals);
                if (matchresult2 != KStream.theEmptyStream)
                {
                    // A guard that yields more than one answer is resolved per answer by a
                    // continuation that holds the candidate frame.
                    if (!matchresult2.isSingletonStream())
                    {
                        return matchresult2.flatmap(new GenericInternalFunction(this, 31, new object[] { matchresult }));
                    }
                    // A single answer is compared by reference with Globals.FALSE. Any other value
                    // keeps the candidate frame as the result.
                    if (matchresult2 != Globals.FALSE)
                    {
                        matchresult2 = matchresult;
                    }
                    else
                    {
                        matchresult2 = KStream.theEmptyStream;
                    }
                }
                else
                {
                    matchresult2 = KStream.theEmptyStream;
                }
                return matchresult2;
            }
            return KStream.theEmptyStream;
        }

        public Flowable LookupMatchProcedure(Environment env, Globals globals)
        {
            // Applies the procedure bound to IsEqual to ImplementMethodName and to the
            // StringAppend result of ParentClassName, the cached constant m15608 and MethodName.
            // For example, ParentClassName "Base" and MethodName "Run" give "Base", then the
            // constant, then "Run".
            return env.lookupVariable(SymbolRegistry.IsEqual).apply(env.lookupVariable(SymbolRegistry.ImplementMethodName).crossCons(env.lookupVariable(SymbolRegistry.StringAppend).apply(env.lookupVariable(SymbolRegistry.ParentClassName).crossCons(CompoundCache.m15608.crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds ImplementMethodName to the matched argument so that LookupMatchProcedure can read
        /// it through the adjoined environment.
        /// </summary>
        public Flowable BindMatchedExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.ImplementMethodName, exp));
            return cframe;
        }

        /// <summary>
        /// Has the same guard shape as ApplyMatchResult, but its test is LookupDefaultProcedure.
        /// The frame is kept unless the single answer is Globals.FALSE or the stream is empty.
        /// </summary>
        public Flowable ApplyLookupResult(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable matchresult2;
            if (matchresult != KStream.theEmptyStream)
            {
                matchresult2 = null;
                matchresult2 = this.LookupDefaultProcedure(env.adjoin((Frame)matchresult), globals);
                if (matchresult2 != KStream.theEmptyStream)
                {
                    if (!matchresult2.isSingletonStream())
                    {
                        return matchresult2.flatmap(new GenericInternalFunction(this, 30, new object[] { matchresult }));
                    }
                    if (matchresult2 != Globals.FALSE)
                    {
                        matchresult2 = matchresult;
                    }
                    else
                    {
                        matchresult2 = KStream.theEmptyStream;
                    }
                }
                else
                {
                    matchresult2 = KStream.theEmptyStream;
                }
                return matchresult2;
            }
            return KStream.theEmptyStream;
        }

        public Flowable LookupDefaultProcedure(Environment env, Globals globals)
        {
            // Applies the procedure bound to IsString to the value of MethodName.
            return env.lookupVariable(SymbolRegistry.IsString).apply(env.lookupVariable(SymbolRegistry.MethodName).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Binds MethodName to exp and returns the extended frame as a single solution.
        /// </summary>
        public Flowable BindSegmentVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodName, exp));
            return cframe;
        }

        /// <summary>
        /// Matches the quoted form, then passes each frame with the original expression to a
        /// continuation.
        /// </summary>
        public Flowable EvaluateQuotedMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable matchresult = null;
            matchresult = this.MatchQuotedExpression(exp, cframe, env, globals);
            return matchresult.flatmap(new GenericInternalFunction(this, 29, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Binds Implements to the whole expression.
        /// </summary>
        public Flowable BindQuotedExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.Implements, exp));
            return cframe;
        }

        /// <summary>
        /// Uses the same ImplementsMarker head as MatchPatternExpression. The two differ in what
        /// the single argument must be.
        /// </summary>
        public Flowable MatchQuotedExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ImplementsMarker)) != null)
            {
                return this.ProcessQuotedMatch(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable ProcessQuotedMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The same rule applies here: exactly one argument, otherwise no match.
            if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            return this.MatchQuotedSymbol(exp.car, cframe, env, globals);
        }

        /// <summary>
        /// The single argument must itself pass the UserTypeMarker head check. Its arguments are
        /// then handed to BindFirstElement.
        /// </summary>
        public Flowable MatchQuotedSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.UserTypeMarker)) != null)
            {
                return this.BindFirstElement(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
    }
}
