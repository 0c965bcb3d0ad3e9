/*
 * Matches nested s-expressions against fixed shapes, one step per method: each step takes an
 * expression and the current Frame, and returns KStream.theEmptyStream on failure, or on success
 * the frame, perhaps with new bindings, or a stream of frames. Functor steps test the head symbol
 * with WfeHelper.wfeFunctorCheckExpression and pass the argument list on. List steps walk that
 * list with car and cdr and compare atoms with equalp. Segment bindings (S0, S1, X, Attributes,
 * Rest) are SegmentAtom start/end pairs into a matched list, and the bound-segment steps compare
 * new input with those earlier bindings element by element. Where a step can succeed more than
 * once, the rest of the work goes to interleave or flatmap as a numbered GenericPromise or
 * GenericInternalFunction that carries the loop state.
 */
namespace Zenletia.VBUpgrade.Closures26
{
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
    using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
    using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
    using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
    using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
    using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
    using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
    using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
    using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
    using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
    using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
    using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;

    public partial class MatchClosure2 : ClosureAtom
    {
        /// <summary>
        /// Succeeds only for a call whose functor is the Dot keyword, passing its argument list to
        /// MatchSingleElement2; any other expression fails without binding anything.
        /// </summary>
        public Flowable MatchOneArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.DotKeywordSymbol)) != null)
            {
                return MatchSingleElement2(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly two arguments: the first is skipped without any check, and the second
        /// must satisfy MatchWrappedArgument.
        /// </summary>
        public Flowable MatchSingleElement2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool isEmpty = exp == Compound.nil;
            if (!isEmpty)
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            // After the skip, exactly one element must remain. For (a b), exp is (b) and its cdr
            // is nil, so b is matched. (a) leaves nil and (a b c) leaves (b c), and both return
            // the empty stream.
            isEmpty = exp == Compound.nil || !(exp.cdr == Compound.nil);
            if (!isEmpty)
            {
                return MatchWrappedArgument(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only an Id keyword call and checks its argument list with MatchEmptyTail2.
        /// </summary>
        public Flowable MatchWrappedArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.IdKeywordSymbol)) != null)
            {
                return MatchEmptyTail2(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchEmptyTail2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when the list holds exactly one element and that element is equalp to
            // ZzzMarkerName. Nil fails at the first test; a longer list or a different atom fails
            // at the second. Success returns cframe unchanged, because this path makes no binding.
            if (!(exp == Compound.nil ? true : exp.cdr != Compound.nil || !exp.car.equalp(VbUpgradeNameAtoms.ZzzMarkerName)))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Only a SegmentAtom is accepted, and the Compound from its segmentValue() goes on to
        /// MatchSegmentValue.
        /// </summary>
        public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return MatchSegmentValue(exp.segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S1 to a new SegmentAtom that runs from exp to nil, so the segment covers every
        /// remaining element. The extended frame is returned as the one-frame success.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(WellKnownSymbols.S1Symbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        public Flowable MatchSegmentLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return MatchSegmentSequence3(exp.segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchSegmentSequence3(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchBoundSegment(exp, cframe, env, globals);
        }
        /// <summary>
        /// Compares the incoming list with the segment bound to S0, such as the one
        /// BindPrefixedSegment creates. If S0 holds anything other than a SegmentAtom, the match
        /// aborts with an exception instead of failing quietly.
        /// </summary>
        public Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Compound segmentEnd = null;
            Compound segmentStart = null;
            Sexp boundValue = cframe.getBinding(WellKnownSymbols.S0Symbol).firstValue();
            SegmentAtom segment;
            if (boundValue is SegmentAtom)
            {
                segment = (SegmentAtom)boundValue;
                segmentEnd = segment.getEnd();
                segmentStart = segment.getStart();
            }
            else
            {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }

            // Walks the bound segment from its start to its end cell, comparing cells by
            // reference, and requires each input element to be equalp to the segment element at
            // the same place. Example: S0 spans (x y). Input (x y) matches both steps and exp
            // reaches nil; (x) runs out and fails; (x z) fails on z.
            while (segmentStart != segmentEnd)
            {
                if (exp == Compound.nil)
                {
                    return KStream.theEmptyStream;
                }
                if (!exp.car.equalp(segmentStart.car))
                {
                    return KStream.theEmptyStream;
                }
                segmentStart = segmentStart.cdr;
                exp = exp.cdr;
            }

            // Input left over after the whole segment is consumed means the lengths differ, so (x
            // y w) against (x y) fails here.
            return MatchEndOfList(exp, cframe, env, globals);
        }
        public Flowable MatchEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts a Constructor call whose first argument is DotNetBarBarTypeName, then binds the
        /// remaining arguments as S0.
        /// </summary>
        public Flowable MatchPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.ConstructorSymbol)) != null)
            {
                return MatchPrefixedTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchPrefixedTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Fails on an empty argument list or a different first argument; otherwise drops the
            // type name so only the arguments after it are bound.
            if (!(exp == Compound.nil ? true : !exp.car.equalp(VbUpgradeNameAtoms.DotNetBarBarTypeName)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            return BindPrefixedSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// S0 becomes a SegmentAtom from exp to nil: for (DotNetBarBarTypeName p q) it covers (p
        /// q). MatchBoundSegment reads this binding.
        /// </summary>
        public Flowable BindPrefixedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(WellKnownSymbols.S0Symbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AttributeListSymbol)) != null)
            {
                return MatchVariableSegment(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The branch depends on whether X already has a value in the frame. If it does, the
        /// argument list must equal that earlier segment; if not, a new segment is bound to X.
        /// </summary>
        public Flowable MatchVariableSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (cframe.getValue(WellKnownSymbols.XSymbol) != null)
            {
                return MatchBoundVariableSegment(exp, cframe, env, globals);
            }
            else
            {
                return MatchNewSegment(exp, exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// X is bound first to an empty segment, with start and end both at iseg. Its end is then
        /// moved with setEnd on that same SegmentAtom object as exp advances, so the bound range
        /// grows with the scan.
        /// </summary>
        public Flowable MatchNewSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame initialFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, (Flowable)segment));
            // Each pass tries MatchSegmentEnd at the current position. That step accepts only nil,
            // and exp is never nil inside the loop, so the scan runs to the end of the list and
            // the call after the loop returns the frame with X spanning every argument. For (a b),
            // the end moves to (b), then to nil, and the frame is returned.
            while (exp != Compound.nil)
            {
                if ((result = MatchSegmentEnd(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // A success here is interleaved with a promise that holds the current
                    // position, the segment start and the frame from before the X binding.
                    return result.interleave(new GenericPromise(this, 42, new object[] { exp, iseg, initialFrame, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }

            return MatchSegmentEnd(exp, cframe, env, globals);
        }
        /// <summary>
        /// Performs the same element-by-element comparison as MatchBoundSegment, but against X; an
        /// X value that isn't a SegmentAtom throws the same error.
        /// </summary>
        public Flowable MatchBoundVariableSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Compound segmentEnd = null;
            Compound segmentStart = null;
            Sexp boundValue = cframe.getBinding(WellKnownSymbols.XSymbol).firstValue();
            SegmentAtom segment;
            if (boundValue is SegmentAtom)
            {
                segment = (SegmentAtom)boundValue;
                segmentEnd = segment.getEnd();
                segmentStart = segment.getStart();
            }
            else
            {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }

            while (segmentStart != segmentEnd)
            {
                if (exp == Compound.nil)
                {
                    return KStream.theEmptyStream;
                }
                if (!exp.car.equalp(segmentStart.car))
                {
                    return KStream.theEmptyStream;
                }
                segmentStart = segmentStart.cdr;
                exp = exp.cdr;
            }

            // Succeeds only if the argument list ends exactly where the segment does: X spanning
            // (a b) accepts (a b) and rejects (a b c).
            return MatchBoundSegmentEnd(exp, cframe, env, globals);
        }
        public Flowable MatchBoundSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only an empty remainder, which is what decides where X stops in MatchNewSegment.
        /// </summary>
        public Flowable MatchSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts a WfcObject call and hands its whole argument list to the alternative scan,
        /// which uses the list as both the segment start and the scan position.
        /// </summary>
        public Flowable MatchSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.WfcObjectSymbol)) != null)
            {
                return MatchAlternatives(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchAlternatives(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchAlternativeSegment(exp, exp, cframe, env, globals);
        }
        public Flowable MatchAlternativeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            // Elements are tried against elementFrame. It starts as the frame from before the
            // Attributes binding and is replaced by each singleton result. cframe keeps the
            // Attributes binding and is the frame passed to MatchSequenceRest.
            Frame elementFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.AttributesSymbol, (Flowable)segment));
            // The scan takes the longest run of leading elements that each satisfy
            // MatchAlternativeElement; the first element that fails, and everything after it, goes
            // to MatchSequenceRest. Example: for (f1 f2 g h) where only f1 and f2 match,
            // Attributes spans (f1 f2) and MatchSequenceRest receives (g h).
            while (exp != Compound.nil)
            {
                if ((result = MatchAlternativeElement(exp.car, elementFrame, env, globals)) == KStream.theEmptyStream)
                {
                    return MatchSequenceRest(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                // A result that isn't a single frame can't be threaded into elementFrame, so the
                // rest of the scan is handed to flatmap with the already advanced position and the
                // segment start.
                if (!result.isSingletonStream())
                {
                    return result.flatmap(new GenericInternalFunction(this, 41, new object[] { exp, iseg, env, globals }));
                }
                elementFrame = (Frame)(object)result.getHead();
                segment.setEnd(exp);
            }

            // If every element matched, exp is nil here and MatchSequenceRest fails, so at least
            // two unmatched elements must follow the run.
            return MatchSequenceRest(exp, cframe, env, globals);
        }
        public Flowable MatchAlternativeElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchFunctorSequence(exp, cframe, env, globals);
        }
        public Flowable MatchSequenceRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Needs at least two elements. The first is bound to ActiveXFlag as it stands. The
            // second must be a Constructor call with TabPageTypeName as its first argument, and
            // its frames are flatmapped together with the elements after it.
            bool isEmpty = exp == Compound.nil;
            if (!isEmpty)
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.ActiveXFlagSymbol, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            isEmpty = exp == Compound.nil;
            if (!isEmpty)
            {
                return MatchRepeatedElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 40, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the first element to Name and sends the remaining elements to
        /// MatchRepeatedSegment; an empty list fails.
        /// </summary>
        public Flowable MatchSequenceHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.NameSymbol, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            return MatchRepeatedSegment(exp, exp, cframe, env, globals);
        }
        public Flowable MatchRepeatedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame initialFrame = cframe;
            Flowable result = null;
            // Rest is bound before the loop to an empty segment at iseg, and setEnd moves its end
            // as exp advances.
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.RestSymbol, (Flowable)segment));
            // The scan stops at the first position where MatchRepeatedEnd succeeds, which is where
            // exactly one element equal to SsActiveTabPanelTypeName remains. Example: for (a b P),
            // with P that name, (a b P) and (b P) fail, the end moves to (P), and (P) succeeds, so
            // Rest spans (a b).
            while (exp != Compound.nil)
            {
                if ((result = MatchRepeatedEnd(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The success is interleaved with a promise that carries the position, the
                    // segment start and the frame without the Rest binding.
                    return result.interleave(new GenericPromise(this, 39, new object[] { exp, iseg, initialFrame, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }

            // Reached only when no position matched; called with nil it returns the empty stream,
            // so a list without the trailing name fails.
            return MatchRepeatedEnd(exp, cframe, env, globals);
        }
        public Flowable MatchRepeatedEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // A true value inside the negation means failure: nil, more than one element, or an
            // element other than SsActiveTabPanelTypeName.
            if (!(exp == Compound.nil ? true : exp.cdr != Compound.nil || !exp.car.equalp(VbUpgradeNameAtoms.SsActiveTabPanelTypeName)))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts a Constructor call; MatchRepeatedTail then requires TabPageTypeName as its first
        /// argument.
        /// </summary>
        public Flowable MatchRepeatedElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.ConstructorSymbol)) != null)
            {
                return MatchRepeatedTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchRepeatedTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Drops the TabPageTypeName argument and hands the arguments after it to BindRemainder
            // as both the list and the segment start. An empty list or any other first argument
            // fails.
            if (!(exp == Compound.nil ? true : !exp.car.equalp(VbUpgradeNameAtoms.TabPageTypeName)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            return BindRemainder(exp, exp, cframe, env, globals);
        }
    }
}
