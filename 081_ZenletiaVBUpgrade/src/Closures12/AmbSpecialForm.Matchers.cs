/*
 * Matches s-expressions against fixed functor patterns and evaluates guard tests on the resulting
 * bindings. Each matcher checks an expression's functor with WfeHelper, takes the argument list
 * from the cdr, and either returns the frame, usually extended with new bindings, or the shared
 * KStream.theEmptyStream sentinel on failure. EvaluateDeferred, EvaluateNegation and
 * EvaluateUniqueCheck chain these matchers with procedures looked up in the environment by
 * SymbolCatalog symbols. ExtendMatchFrames and ExtendFramesWithRule filter a matched frame by
 * adjoining it to the environment and running an equality test. Failure is always signalled by
 * reference equality with theEmptyStream or Globals.FALSE.
 */
namespace Zenletia.VBUpgrade.Closures12
{
    using System;

    public partial class AmbSpecialForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Runs EvaluateQueryForm on the expression and flatmaps the resulting frames through a
        /// GenericInternalFunction built from this instance, the code 47 and an array holding env
        /// and globals. The array is built at call time, so the function is tied to the env and
        /// globals of this evaluation rather than to any later one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDeferred(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateQueryForm(exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 47, new object[] { env, globals }));
        }


        /// <summary>
        /// Short-circuit chain of three guards on the Dimension binding, each applied only if the
        /// previous one passed. First NumberQuery(Dimension), then GreaterThan(Dimension,
        /// FileAttributeNormalValue), then LessOrEqual(Dimension, SegmentLength(Dimensions)), and
        /// finally EvaluateUniqueCheck. Any failed guard yields Globals.FALSE at once. For example,
        /// if NumberQuery gives FALSE, neither comparison is ever applied. Each test compares the
        /// head of the applied result by reference with Globals.FALSE, so any other head value
        /// counts as passing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable internalreturnExpression_14;
            // The argument list is built by consing onto Compound.nil, giving the one-element list
            // (Dimension). Null is passed as the second apply argument.
            if ((env.lookupVariable(SymbolCatalog.NumberQuery).apply(env.lookupVariable(SymbolCatalog.Dimension).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) 
            {
                // Argument order is (Dimension FileAttributeNormalValue), so the test is whether
                // Dimension exceeds that value, not the reverse.
                if ((env.lookupVariable(SymbolCatalog.GreaterThan).apply(env.lookupVariable(SymbolCatalog.Dimension).crossCons((VbFunctionMap.FileAttributeNormalValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) 
                {
                    // The inner SegmentLength application on Dimensions is evaluated first. Its
                    // result becomes the second element of the argument list for LessOrEqual,
                    // after Dimension.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable lessOrEqualResult = env.lookupVariable(SymbolCatalog.LessOrEqual).apply(env.lookupVariable(SymbolCatalog.Dimension).crossCons(env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.Dimensions).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    // Only a head that is the very Globals.FALSE object fails this bound check.
                    if ((lessOrEqualResult.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                    internalreturnExpression_14 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    } 
                    else 
                    {
                    // All range checks passed, so the result depends on whether the selected
                    // element matches a query form.
                    internalreturnExpression_14 = EvaluateUniqueCheck( env, globals);
                    }
                } 
                else 
                {
                    internalreturnExpression_14 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            } 
            else 
            {
                internalreturnExpression_14 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            // There is one return point, and every branch above assigns this variable before it is
            // reached.
            return internalreturnExpression_14;
        }


        /// <summary>
        /// Delegates directly to MatchIsForm, so any change there changes the frames that
        /// EvaluateDeferred flatmaps.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQueryForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchIsForm(exp, cframe, env, globals);
        }


        /// <summary>
        /// Subtracts OneValue from Dimension with Minus, then applies SegmentRef to that difference
        /// and Dimensions. It takes the head of the result as the expression to match. That
        /// expression goes through InterleaveAlternatives, and the method returns Globals.TRUE when
        /// any result came back and Globals.FALSE otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateUniqueCheck(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        	Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchresult = env.lookupVariable(SymbolCatalog.SegmentRef).apply(env.lookupVariable(SymbolCatalog.Minus).apply(env.lookupVariable(SymbolCatalog.Dimension).crossCons((VbFunctionMap.OneValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Dimensions).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable internalreturnExpression_17;
            // Matching starts from PairFrame.nil, so no bindings from earlier frames are visible
            // to the matchers it reaches.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchframes = InterleaveAlternatives(matchresult, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
            bool verificar_18 = false;
            // This is a reference comparison, so only the shared theEmptyStream instance counts as
            // no match.
            verificar_18 = (matchframes != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (verificar_18)
            {
                internalreturnExpression_17 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } 
            else 
            {
                internalreturnExpression_17 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            return internalreturnExpression_17;
        }


        /// <summary>
        /// Interleaves the frames from MatchQueryForm with a GenericPromise built from this
        /// instance, the code 45 and the expression, frame, env and globals. The promise holds the
        /// second source, so the combined stream draws alternately from the direct match and
        /// whatever the promise supplies.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The promise's argument array captures this frame value, which is the same frame
            // passed to MatchQueryForm.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame temp_16 = cframe;
            return MatchQueryForm(exp, cframe, env, globals).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 45, new object[] { exp, temp_16, env, globals }));
        }


        /// <summary>
        /// EnsureNonEmptyMatch returns the frame only when MatchExpression fails. ExtendMatchFrames
        /// then keeps or drops that frame according to the equality test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssertion(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ExtendMatchFrames(EnsureNonEmptyMatch(exp, cframe, env, globals), env, globals);
        }


        /// <summary>
        /// Filters a match result by a test evaluated with the matched bindings in scope. Empty
        /// input stays empty without evaluating anything. Otherwise the frame is adjoined to env
        /// and ApplyRestrictedQuery runs. An empty test result drops the frame. A singleton result
        /// keeps the original frame unless it is Globals.FALSE. A longer result is flatmapped with
        /// the original frame captured.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendMatchFrames(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable chanels42;
            // The cast requires matchresult to be a Frame; any other Flowable here throws
            // InvalidCastException.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable restricted42 = ApplyRestrictedQuery(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult)), globals);
            if ((restricted42 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
            {
                if ((restricted42.isSingletonStream())) 
                {
                    // Compares the test result object itself, not its head, with Globals.FALSE.
                    if ((restricted42 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) 
                    {
                    chanels42 = matchresult;
                    } 
                    else 
                    {
                    chanels42 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                } 
                else 
                {
                    // Each element of the test result is mapped through a function built from this
                    // instance, the code 44 and the original match frame.
                    chanels42 = restricted42.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 44, new object[] { matchresult }));
                }
            } 
            else 
            {
                chanels42 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return chanels42;
        }


        /// <summary>
        /// Applies EqualQuery to (OptionsBase OneValue), looking both up through env. Callers build
        /// env by adjoining the match frame, so bindings in that frame are visible to the lookups.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRestrictedQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable to42;
            to42 = env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.OptionsBase).crossCons((VbFunctionMap.OneValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            return to42;
        }


        /// <summary>
        /// The logic is inverted: a successful MatchExpression makes this fail with the empty
        /// stream. When MatchExpression fails, the frame comes back unchanged as the single
        /// success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EnsureNonEmptyMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((MatchExpression(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
            return cframe;
        }


        /// <summary>
        /// wfeFunctorCheckExpression returns non-null when exp has the ToKeyword functor, and that
        /// result is cast to Compound. Its cdr is the argument list that is checked.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ToKeyword) != null))
            {
                return CheckSingleEntryLength((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ToKeyword))).cdr, cframe, env, globals);
            } 
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }


        /// <summary>
        /// Succeeds with the frame unchanged, adding no bindings, exactly when the argument list
        /// has two elements. For example, a list of one or three arguments returns the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleEntryLength(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp.Length() == 2))
            {
                exp = exp.cdr;
                exp = exp.cdr;
                return cframe;
            } 
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }


        /// <summary>
        /// Matches the ToKeyword functor like MatchExpression, but also requires a specific first
        /// argument through CheckSecondEqualsSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ToKeyword) != null))
            {
                return CheckSecondEqualsSymbol((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ToKeyword))).cdr, cframe, env, globals);
            } 
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }


        /// <summary>
        /// Requires exactly two arguments, the first equalp to VbFunctionMap.OneValue, and adds no
        /// bindings. For example, arguments (OneValue x) match, while (x OneValue) and (OneValue)
        /// both fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondEqualsSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable internalreturnExpression_19;
            if ((exp.Length() == 2))
            {
                if ((exp.car.equalp(VbFunctionMap.OneValue)))
                {
                    exp = exp.cdr;
                    exp = exp.cdr;
                    internalreturnExpression_19 = cframe;
                } 
                else 
                {
                    internalreturnExpression_19 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            } 
            else 
            {
                internalreturnExpression_19 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return internalreturnExpression_19;
        }


        /// <summary>
        /// Matches the ArrayKeyword functor and passes its arguments to BindFirstPattern, which
        /// binds AType and Dimensions.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIsForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArrayKeyword) != null))
            {
                return BindFirstPattern((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArrayKeyword))).cdr, cframe, env, globals);
            } 
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }


        /// <summary>
        /// An empty argument list fails. Otherwise AType is bound to the first argument and the
        /// rest goes to BindSegmentRemainder. For example, arguments (t a b) bind AType to t and
        /// Dimensions to a segment over (a b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The cast requires the first argument to be a Flowable; addBinding's returned
                // frame replaces the local cframe.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.AType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
            } 
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The same remaining list is passed both as the expression and as the iseg argument.
            return BindSegmentRemainder(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), cframe, env, globals);
        }


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Wraps the remaining arguments in a SegmentAtom ending at Compound.nil and binds it
            // to Dimensions. This always succeeds, so with arguments (t) alone Dimensions is bound
            // to a segment over the empty list.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Dimensions, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }


        /// <summary>
        /// Same filtering shape as ExtendMatchFrames, using ApplyRuleLookup for the test and the
        /// code 43 for the flatmap function. Empty input or an empty test result drops the frame. A
        /// singleton other than Globals.FALSE keeps it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendFramesWithRule(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable chanels43;
            // The cast requires matchresult to be a Frame; the adjoined environment lets the test
            // see its bindings.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable lookup43 = ApplyRuleLookup(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult)), globals);
            if ((lookup43 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) 
            {
                if ((lookup43.isSingletonStream())) 
                {
                    // As in ExtendMatchFrames, the result object itself is compared with
                    // Globals.FALSE.
                    if ((lookup43 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) 
                    {
                    chanels43 = matchresult;
                    } 
                    else 
                    {
                    chanels43 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                } 
                else 
                {
                    chanels43 = lookup43.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 43, new object[] { matchresult }));
                }
            } 
            else 
            {
                chanels43 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return chanels43;
        }


        /// <summary>
        /// Computes the same EqualQuery(OptionsBase, OneValue) application as ApplyRestrictedQuery,
        /// but the two are separate, so editing one leaves the other unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable to43;
            to43 = env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.OptionsBase).crossCons((VbFunctionMap.OneValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            return to43;
        }


        /// <summary>
        /// Inverted like EnsureNonEmptyMatch: returns the frame unchanged when MatchAlternativeHead
        /// fails, and the empty stream when it succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeFrames(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((MatchAlternativeHead(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } 
            return cframe;
        }


        /// <summary>
        /// Matches the ArrayKeyword functor and hands the arguments to BindAlternativeHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArrayKeyword) != null))
            {
                return BindAlternativeHead((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArrayKeyword))).cdr, cframe, env, globals);
            } 
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }


        /// <summary>
        /// An empty argument list fails. Otherwise AType is bound to the first argument, and every
        /// remaining argument is then walked by MatchSequenceClauses.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.AType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
            } 
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return MatchSequenceClauses(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), cframe, env, globals);
        }


        /// <summary>
        /// Walks the remaining clauses one at a time through PassThroughFrame2, threading curFrame.
        /// Each singleton result continues the loop with its head as the frame. A result with more
        /// elements hands the rest of the list to a flatmap with the code 42. An empty result stops
        /// the walk with the unconsumed clauses, so FinalizeSequence fails. Once every clause is
        /// consumed, FinalizeSequence returns the frame passed in as cframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable advSearchMatchResult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame curFrame = cframe;
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The clause expression and the current frame are the inputs; the result decides
                // whether the walk continues.
                advSearchMatchResult = PassThroughFrame2(exp.car, curFrame, env, globals);
                if ((advSearchMatchResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    exp = exp.cdr;
                    if ((advSearchMatchResult.isSingletonStream()))
                    {
                        // The head of the singleton result must be a Frame, because it is cast to
                        // become the frame for the next clause.
                        curFrame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) advSearchMatchResult.getHead());
                    } 
                    else 
                    {
                        // exp has already been advanced, so the captured list starts at the clause
                        // after the one just matched, together with iseg, env and globals.
                        return advSearchMatchResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 42, new object[] { exp, iseg, env, globals }));
                    }
                } 
                else 
                {
                    return FinalizeSequence(exp, cframe, env, globals);
                }
            }
            return FinalizeSequence(exp, cframe, env, globals);
        }


        /// <summary>
        /// Returns the given frame unchanged whatever the expression is. MatchSequenceClauses
        /// therefore never sees this step produce the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }


        /// <summary>
        /// Succeeds only when every clause has been consumed, signalled by exp being Compound.nil.
        /// Any leftover clause yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinalizeSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            } 
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }


        /// <summary>
        /// Matches the ParamListType functor and passes its arguments to BindDeclarationPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclarationForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType) != null))
            {
                return BindDeclarationPair((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType))).cdr, cframe, env, globals);
            } 
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }


        /// <summary>
        /// Requires exactly two arguments, binding ArrayRef to the first and Dimension to the
        /// second. For example, arguments (a 3) bind ArrayRef to a and Dimension to 3, while one or
        /// three arguments fail. Dimension is the same symbol that EvaluateNegation and
        /// EvaluateUniqueCheck look up.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDeclarationPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp.Length() == 2))
            {
                // The first binding must be added before exp advances, because car is read from
                // the original head of the list.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArrayRef, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Dimension, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                return cframe;
            } 
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }



}
