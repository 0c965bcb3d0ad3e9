/*
 * Runs the steps of a pattern-matching closure over Kablok list structures. Each step takes the
 * remaining input and a Frame of bindings and returns a Flowable stream of frames: the empty
 * stream means failure, and a frame returned directly is the single success. Segment variables (X,
 * Attrs, S1) are tried shortest first through a SegmentAtom whose end is moved forward. The first
 * successful split is interleaved with a GenericPromise, so longer splits are produced only when
 * demanded. Work on the rest of the input is passed on through numbered GenericInternalFunction
 * objects with flatmap, and the collected bindings feed BuildMatcherPipeline, which assembles the
 * output list.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using MetadataAtoms = Zenletia.VBUpgrade.TypeRules.MetadataAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svmft_mtq
{
    public partial class SegmentMatchClosure : ClosureAtom
    {
        /// <summary>
        /// Dispatches on whether X already has a value in the frame. A bound X must reappear
        /// element for element, while an unbound X is tried against every prefix of exp.
        /// </summary>
        public Flowable ExecuteMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (cframe.getValue(SymbolCatalog.X) != null)
            {
                return MatchBoundSegment(exp, cframe, env, globals);
            }
            else
            {
                return MatchSegmentVariable(exp, exp, cframe, env, globals);
            }
        }

        /// <summary>
        /// The segment starts empty, from iseg to exp, and each pass moves its end one element on.
        /// The frame's binding holds this same SegmentAtom object, so setEnd changes what X denotes
        /// without adding a new binding. On the first success, the result is interleaved with a
        /// promise built from startFrame, the frame without the X binding, to yield the remaining
        /// splits lazily.
        /// </summary>
        public Flowable MatchSegmentVariable(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable __nexp = null;
            var __segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.X, __segment));
            while (exp != Compound.nil)
            {
                if ((__nexp = MatchEndOfSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return __nexp.interleave(new GenericPromise(this,23, exp ,iseg ,startFrame ,env ,globals));
                }
                exp = exp.cdr;
                __segment.setEnd(exp);
            }

            // After the loop exp is nil, so X spans the whole list and this last check decides
            // that split.
            return MatchEndOfSequence(exp, cframe, env, globals);
        }

        /// <summary>
        /// Compares the bound segment with the input item by item using equalp. Example: with X
        /// bound to (a b), input (a b) consumes to nil and returns the frame. Input (a c) fails at
        /// c, (a) runs out first, and (a b c) leaves (c), which MatchEndOfList rejects.
        /// </summary>
        public Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Compound __exp = null;
            Compound __iend = null;
            // Only a SegmentAtom value is accepted; anything else is thrown as an exception
            // instead of yielding a failed match.
            Sexp __bval = cframe.getBinding(SymbolCatalog.X).firstValue();
            if (__bval is SegmentAtom)
            {
                SegmentAtom __segm = (SegmentAtom)__bval;
                __exp = __segm.getEnd();
                __iend = __segm.getStart();
            }
            else
                throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");

            // __iend walks from the segment's start until it reaches the end reference. An empty
            // segment, whose start equals its end, consumes no input.
            while (!(__iend == __exp))
            {
                if (exp != Compound.nil)
                {
                    if (!(exp.car.equalp(__iend.car)))
                    {
                        return KStream.theEmptyStream;
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                __iend = __iend.cdr;
                exp = exp.cdr;
            }
            return MatchEndOfList(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds with the unchanged frame only when the input is exhausted. Any leftover element
        /// gives the empty stream, which callers treat as failure.
        /// </summary>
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
        /// Same test as MatchEndOfList, used as the end check after each segment split.
        /// </summary>
        public Flowable MatchEndOfSequence(Compound exp, Frame cframe, Environment env, Globals globals)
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
        /// Non-string input fails. A string is turned into a list of characters by toCharList and
        /// matched as a sequence.
        /// </summary>
        public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return MatchCharSequence(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// An empty character list gives the empty stream, so an empty string never matches here.
        /// The first character goes through MatchIdentity, which accepts it unchanged, and the
        /// remaining characters are handed to a continuation for each frame it yields.
        /// </summary>
        public Flowable MatchCharSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable __charMatch = MatchIdentity(exp.car, cframe, env, globals);
                return __charMatch.flatmap(new GenericInternalFunction(this,22, exp.cdr ,exp ,env ,globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Walks exp looking for LeadingMarker, with earlier elements accepted by MatchPassThrough.
        /// The marker test comes first at each position. When stepping yields exactly one frame,
        /// that frame is unwrapped and the loop continues in place. Several frames mean branching,
        /// so the rest goes to a continuation through flatmap.
        /// </summary>
        public Flowable MatchSequenceElements(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals)
        {
            Flowable __cframe1 = null;
            Flowable __cframe = cframe;

            while (exp != Compound.nil)
            {
                if ((__cframe1 = SkipLeadingMarker(exp, (Frame)__cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The promise carries the frame this method was called with, along with the
                    // current position.
                    return __cframe1.interleave(new GenericPromise(this,20, exp ,iseg ,cframe ,env ,globals));
                }

                if ((__cframe = MatchPassThrough(exp.car, (Frame)__cframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (__cframe.isSingletonStream())
                    {
                        __cframe = (Frame)((Flowable)__cframe).getHead();
                    }
                    else
                    {
                        return __cframe.flatmap(new GenericInternalFunction(this,21, exp ,iseg ,globals));
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            // If no marker was found, exp is nil here, and SkipLeadingMarker rejects nil, so such
            // a list fails.
            return SkipLeadingMarker(exp, (Frame)__cframe, env, globals);
        }

        /// <summary>
        /// Accepts any element and binds nothing, returning the frame as its only result.
        /// </summary>
        public Flowable MatchIdentity(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }


        /// <summary>
        /// Behaves exactly like MatchIdentity: the element is accepted without a binding.
        /// </summary>
        public Flowable MatchPassThrough(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Requires the head to equal LeadingMarker under equalp. Example: (LeadingMarker foo bar)
        /// binds MemberName1 to (foo bar). An empty list or any other head gives the empty stream.
        /// </summary>
        public Flowable SkipLeadingMarker(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.car.equalp(MetadataAtoms.LeadingMarker))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            return BindSegmentRemainder(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// The segment runs from exp to nil and so covers every remaining element. It always
        /// succeeds, giving an empty segment when exp is nil.
        /// </summary>
        public Flowable BindSegmentRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.MemberName1, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Filters a match result through GenerateCsharp, looked up in env extended with the match
        /// frame. An empty lookup, or a single value equal by reference to Globals.FALSE, drops the
        /// match. Any other single value keeps the frame as the result. Several values are each
        /// passed, with matchresult, to a continuation.
        /// </summary>
        public Flowable ChainMatchResult(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult != KStream.theEmptyStream)
            {
                Flowable __ecname = null;
                __ecname = LookupContinuation(env.adjoin((Frame)matchresult), globals);
                if (__ecname != KStream.theEmptyStream)
                {
                    if (__ecname.isSingletonStream())
                    {
                        if (__ecname != Globals.FALSE)
                        {
                            __ecname = matchresult;
                        }
                        else
                        {
                            __ecname = KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        return __ecname.flatmap(new GenericInternalFunction(this,18, matchresult));
                    }
                }
                else
                {
                    __ecname = KStream.theEmptyStream;
                }
                return __ecname;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable LookupContinuation(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.GenerateCsharp);
        }

        public Flowable BindSingleValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds TypeKeyword to the whole expression and always succeeds.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeKeyword, exp));
            return cframe;
        }

        /// <summary>
        /// Applies VbSubDeclKeyword to a list built in this order: AddPublicModifier applied to
        /// Modifiers, TypeKeyword, String applied to MemberName1, Args, the elements of Attributes,
        /// Implements, then the elements of Rest. crossCons adds a value as one element, while
        /// crossAppend splices a list's elements in.
        /// </summary>
        public Flowable BuildMatcherPipeline(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.VbSubDeclKeyword).apply(env.lookupVariable(SymbolCatalog.AddPublicModifier).apply(env.lookupVariable(SymbolCatalog.Modifiers).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TypeKeyword).crossCons(env.lookupVariable(SymbolCatalog.String).apply(env.lookupVariable(SymbolCatalog.MemberName1).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Args).crossCons(env.lookupVariable(SymbolCatalog.Attributes).crossAppend(env.lookupVariable(SymbolCatalog.Implements).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossAppend(Compound.nil))))))), null, globals);
        }

        /// <summary>
        /// Starts from the empty frame PairFrame.nil. The first element goes through
        /// ExpandSegmentMatches, and the rest is matched by a continuation for each resulting
        /// frame. An empty list fails.
        /// </summary>
        public Flowable MatchPatternList(Compound exp, Environment env, Globals globals)
        {
            Frame __cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                return ExpandSegmentMatches(exp.car, __cframe, env, globals).flatmap(new GenericInternalFunction(this,16, exp.cdr, env ,globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Needs at least two elements. The first is bound to TypeKeyword, and the second goes
        /// through BindPrefixVariable and then ApplyMatchResult. The remainder goes to a
        /// continuation, and a shorter input gives the empty stream.
        /// </summary>
        public Flowable MatchPairedPatterns(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeKeyword, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                return ApplyMatchResult(BindPrefixVariable(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,15, exp.cdr, env ,globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds Args to the first element, then splits the remainder into an Attrs segment and
        /// what follows it. Empty input fails.
        /// </summary>
        public Flowable MatchLeadingPattern(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Args, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            return MatchSegmentTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Uses the same shortest-first enumeration as MatchSegmentVariable, binding Attrs, but
        /// here a split can succeed mid-list. Example: for (a b (seq ...) c), Attrs is tried as (),
        /// (a), then (a b). There the head passes the SeqKeyword check, so the first result is
        /// returned and the promise resumes with longer splits.
        /// </summary>
        public Flowable MatchSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable __nexp = null;
            var __segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Attrs, __segment));
            while (exp != Compound.nil)
            {
                if ((__nexp = MatchPatternSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return __nexp.interleave(new GenericPromise(this,14, exp ,iseg ,startFrame ,env ,globals));
                }
                exp = exp.cdr;
                __segment.setEnd(exp);
            }

            // exp is nil here, and MatchPatternSequence rejects nil, so Attrs covering the whole
            // list never matches.
            return MatchPatternSequence(exp, cframe, env, globals);
        }

        /// <summary>
        /// Needs a non-empty list. The head is checked by MatchFunctorArguments, and the rest is
        /// matched by a continuation.
        /// </summary>
        public Flowable MatchPatternSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable __argMatch = MatchFunctorArguments(exp.car, cframe, env, globals);
                return __argMatch.flatmap(new GenericInternalFunction(this,13, exp.cdr ,env ,globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds Rest to all remaining input and always succeeds, including on empty input.
        /// </summary>
        public Flowable MatchRestOfInput(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRestAsSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindRestAsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// A non-null result from wfeFunctorCheckExpression counts as a pass. That result is cast
        /// to Compound, and its cdr, the elements after the head, is matched as the argument list.
        /// A null result fails.
        /// </summary>
        public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SeqKeyword)) != null)
            {
                return MatchArgumentList(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentSpan(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Uses the same enumeration again, binding S1 over the argument list. Each split needs a
        /// non-empty remainder whose head passes MatchTailExpression.
        /// </summary>
        public Flowable MatchSegmentSpan(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable __nexp = null;
            var __segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, __segment));
            while (exp != Compound.nil)
            {
                if ((__nexp = MatchSpanSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return __nexp.interleave(new GenericPromise(this,12, exp ,iseg ,startFrame ,env ,globals));
                }
                exp = exp.cdr;
                __segment.setEnd(exp);
            }

            return MatchSpanSequence(exp, cframe, env, globals);
        }

        /// <summary>
        /// The head goes through MatchTailExpression, and the rest is matched by a continuation. An
        /// empty list fails.
        /// </summary>
        public Flowable MatchSpanSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable __tailMatch = MatchTailExpression(exp.car, cframe, env, globals);
                return __tailMatch.flatmap(new GenericInternalFunction(this,11, exp.cdr ,env ,globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}
