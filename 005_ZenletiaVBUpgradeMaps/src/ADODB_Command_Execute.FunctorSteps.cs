namespace Zenletia.VBUpgrade.Maps {
    using System;
    using Microsoft.CSharp;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;
	
    public partial class ADODB_Command_Execute : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// This matches a list whose first element becomes Statement and whose single remaining
        /// element must be a set form consistent with it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // Statement must be bound here, before the tail is matched, because MatchEqualPair
                // later compares against this binding.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.Statement, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // This test passes only when exactly one element remains after Statement was taken.
            // For (s x) it passes; for (s) or (s x y) the match fails.
            if (!((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (object)(exp.cdr) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.MatchFunctorTail(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression returns non-null when exp is a form headed by the given
            // symbol, which this null test relies on. The result is cast to Compound and its cdr
            // skips the head symbol so only the arguments are matched.
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpSet)) != null))
            {
                return this.MatchEqualPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The argument is the argument list of a set form after its head was removed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Exactly two elements are required. The first becomes Variable and the second must
            // equal the Statement bound earlier in MatchBoundVariable.
            if (((bool)(exp.Length() == 2)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.Variable, exp.car));
                exp = exp.cdr;
                // This is the consistency check between the two parts. If the second element
                // differs under equalp from Statement, the whole alternative yields no frames.
                if (!(cframe.getBinding(ReservedSymbols.Statement).firstValue().equalp(exp.car)))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                // Returning the frame itself yields a stream of exactly one successful binding
                // set.
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// This combines two alternative readings of the same expression into one stream of
        /// matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe4pr0 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
            temp = this.MatchQuotedFunctor(exp, cframe, env, globals);
            // The frame is captured before MatchQuotedFunctor runs so the deferred alternative
            // starts from the same bindings as the first one. interleave alternates results from
            // both streams, so a long or endless first stream cannot starve the promised one.
            return temp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, exp, cframe4pr0, env, globals));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.MatchFunctorExpression(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.MatchCallFunctor(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The same head check as elsewhere, here for EPair. On a mismatch the empty stream
            // means this written form does not apply, and other alternatives still run.
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.EPair)) != null))
            {
                return this.MatchSequenceRest2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceRest2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // Each frame produced for the first element is passed with the rest of the list to
                // the continuation selected by the number given here. A failure in the head
                // therefore prunes that branch without visiting the rest.
                return this.MatchFunctorCall(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (object)(exp.cdr) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.MatchFunctorBody(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpCall)) != null))
            {
                return this.MatchSequenceTailThree(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTailThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // As in MatchSequenceRest2, the continuation receives exp.cdr and is run once per
                // frame from the head match, so bindings made in the head are visible to the tail.
                return this.MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentDelegate2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.MatchSegmentElements(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// This checks that exp repeats, element for element, the segment bound to Rest, and
        /// nothing more.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound startptr = null;
            // Rest must already hold a SegmentAtom, as bound by BindSegment, before this runs. Any
            // other value is treated as an evaluator error rather than a failed match, which is
            // why it throws instead of returning the empty stream.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp temp4match = cframe.getBinding(ReservedSymbols.Rest).firstValue();
            if (((temp4match is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)))
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom fixSegmentAtom = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(temp4match);
                end = fixSegmentAtom.getEnd();
                startptr = fixSegmentAtom.getStart();
            }
            else
            {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            // The loop walks the bound segment from start up to, but not including, end, comparing
            // each element with the next element of exp. With segment (a b) and exp (a b), both
            // are consumed and the end check succeeds. With exp (a) the loop runs out of exp and
            // fails. With exp (a b c) the end check fails on the leftover c.
            for (
            ; (((object)(startptr) != (object)(end))); 
            )
            {
                if (((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                {
                    if (!(exp.car.equalp(startptr.car)))
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    // exp is shorter than the bound segment, so the repeated segment cannot be
                    // present.
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                startptr = startptr.cdr;
                exp = exp.cdr;
            }
            // After the segment is consumed, nothing may follow it. MatchSegmentEnd accepts only
            // an exhausted list.
            return this.MatchSegmentEnd(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only an exactly exhausted list succeeds, so trailing elements after the segment make
            // the match fail.
            if (((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A form headed by AmpDotWith matches only if its single argument equals the value bound
        /// to Y.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpDotWith)) != null))
            {
                return this.MatchSingleAtomCheck(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleAtomCheck(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Three conditions must all hold for success: exactly one element remains, and that
            // element equals the value bound to Y. Y must therefore be bound, by
            // BindSingleVariable, earlier in the same frame.
            if (!((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (object)(exp.cdr) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(cframe.getBinding(ReservedSymbols.Y).firstValue().equalp(exp.car))))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A form headed by AmpCall is matched on its argument list, element by element, through
        /// MatchSequenceRestTwo.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpCall)) != null))
            {
                return this.MatchSequenceRestTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceRestTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // Frames from matching the first element flow into the continuation with the
                // remaining elements. An empty list fails before anything is bound.
                return this.MatchPrefixFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindSegment(exp, exp, cframe, env, globals);
        }
        
#if false // second copy of BindSegment: the one built stands in ADODB_Command.maps.cs, with the same body
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The segment runs from exp to nil, so it captures the whole remaining list, including
            // the empty case where exp is nil. The assignment's value is the new frame, returned
            // as a single match.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
#endif
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpDot)) != null))
            {
                return this.MatchPrefixSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // The guard element is matched first, and every surviving frame continues with the
                // remaining elements.
                return this.MatchGuardFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The guard succeeds only for a one-element list. That element is bound to Y for the
            // later check in MatchSingleAtomCheck.
            if (((bool)(((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (object)(exp.cdr) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) == false)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.Y, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpWithJoker)) != null))
            {
                return this.MatchGuardSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // This accepts any single element without binding it. Zero or several elements fail.
            if (((bool)(((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (object)(exp.cdr) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) == false)))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// This handles the EPair form whose first element is bound and whose second must be an
        /// explicit call on the same Statement.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.EPair)) != null))
            {
                return this.MatchBindFirstThenRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindFirstThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(exp) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // Statement is bound first so MatchCheckEqualSingle can compare the inner argument
                // against it.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.Statement, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Exactly one element must follow the bound Statement; otherwise this alternative
            // produces nothing.
            if (!((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (object)(exp.cdr) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return this.MatchCheckedFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCheckedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.AmpCallExplicit)) != null))
            {
                return this.MatchCheckEqualSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCheckEqualSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A single remaining element must equal Statement, bound just before in
            // MatchBindFirstThenRest. This makes the call form check that both positions name the
            // same thing.
            if (!((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (object)(exp.cdr) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(cframe.getBinding(ReservedSymbols.Statement).firstValue().equalp(exp.car))))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuotedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.EPair)) != null))
            {
                return this.MatchEqualPairBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualPairBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Lists of any length other than two fail, so a one-element pair never reaches the
            // equality check.
            if (((bool)(exp.Length() == 2)))
            {
                // Statement is bound to the first element, and the next check compares the second
                // element against the Statement binding the frame reports. This form therefore
                // only matches when the two parts agree under equalp.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.Statement, exp.car));
                exp = exp.cdr;
                if (!(cframe.getBinding(ReservedSymbols.Statement).firstValue().equalp(exp.car)))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAllAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux4failure = null;
            aux4failure = this.z12653(exp, cframe, env, globals);
            // Each frame from z12653 is fed to the continuation together with the original exp,
            // not a tail, so that the next step sees the whole expression.
            return aux4failure.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp, env, globals));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The whole matched expression is bound so a later rewrite can refer to it alongside
            // the parts bound during matching.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.TheExpression, exp));
            return cframe;
        }
    }
}
