/*
 * Matches parts of s-expressions against a frame of bindings for a lazy pattern matcher. Each
 * method returns a frame on success, a stream of frames when several matches exist, or
 * KStream.theEmptyStream on failure. One path (MatchAlternatives, MatchHeadBinding,
 * MatchSequenceTail, MatchKeyValuePair) handles two optional leading elements and a final element
 * that must equal the value bound to V. A form headed by SymbolCatalog.AmpRenamesTo either binds S
 * to its arguments or checks them against S, and a form headed by SymbolCatalog.AmpDimArray splits
 * its arguments into consecutive runs bound to IsRenames, IsNew, IsRedim and IsType before handing
 * the remainder to BindSegment. Frames grow through addBinding and pass from step to step, and a
 * step that yields several frames resumes the rest through a numbered GenericInternalFunction or
 * GenericPromise.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace TyperCorrector
{
    public partial class   LazyStreamClosure         : ClosureAtom
    {
        /// <summary>
        /// Builds two branches for the first element and interleaves them into one stream. In the
        /// first, exp.car matches MatchItem and each result frame continues through internal
        /// function 26 with exp, env and globals. In the second, the element is skipped, which is
        /// marked by consing Globals.FALSE onto the whole list.
        /// </summary>
        public  Flowable MatchAlternatives(Compound exp, Frame f, Environment env, Globals globals)
        {
            Flowable mh_value = null;
            
            // A nil list has no element to try, so only the skip branch runs, with the one-element
            // list (FALSE).
            if( Compound.nil==exp)
                return MatchHeadBinding( new Compound(Globals.FALSE,exp), f, env,
                    globals );
            else if( KStream.theEmptyStream
                !=(mh_value=MatchItem(exp.car,f,env,globals)) )
                return mh_value.flatmap(
                    new GenericInternalFunction(this,26,new object[] {
                        exp,env,globals}))
                    .interleave(
                        (Forzable)(object)MatchHeadBinding( new Compound(
                            Globals.FALSE,exp), f, env,globals ));
            // Reached when MatchItem fails, so only the skip branch remains, with the original
            // frame f.
            return MatchHeadBinding( new Compound(Globals.FALSE,exp), f, env,globals
                );
        }
        
        /// <summary>
        /// An optional element here must pass MatchFunctorBody, a form headed by
        /// SymbolCatalog.AmpWithEvents.
        /// </summary>
        public  Flowable MatchItem(Sexp exp, Frame f, Environment env, Globals
                                                                   globals)
        {
            return
                MatchFunctorBody(exp,f,env,globals);
        }
        
        /// <summary>
        /// The car is the TRUE/FALSE flag consed on by the caller and is bound to IsWithEvents
        /// before the cdr is matched.
        /// </summary>
        public  Flowable MatchHeadBinding(Compound exp, Frame f, Environment
                                              env, Globals globals)
        {
            if( Compound.nil!=exp )
                f = f.addBinding(new Binding(SymbolCatalog.IsWithEvents,(Flowable)(
                                                                 Sexp)exp.car));
            else return KStream.theEmptyStream;
            return MatchSequenceTail(exp.cdr,f,env,globals);
        }
        
        /// <summary>
        /// Gives the next optional element the same two-branch shape. If MatchTypedItem accepts
        /// exp.car, its frame continues with (TRUE . rest). The branch (FALSE . whole list) with
        /// the original f is always added. Example: for remaining (T v) with T of TType, the first
        /// branch gets (TRUE v), and the second gets (FALSE T v), which has length 3 and fails in
        /// MatchKeyValuePair.
        /// </summary>
        public  Flowable MatchSequenceTail(Compound exp, Frame f, Environment env,
                                                      Globals globals)
        {
            Flowable mh_value = null;
            
            // On nil the pair is (FALSE), of length 1, so MatchKeyValuePair rejects it.
            if( Compound.nil==exp)
                return MatchKeyValuePair( new Compound(Globals.FALSE,exp), f, env,
                    globals );
            else if( KStream.theEmptyStream
                !=(mh_value=MatchTypedItem(exp.car,f,env,globals)) )
                return MatchKeyValuePair( new Compound(Globals.TRUE,exp.cdr),
                    (Frame)(object)mh_value,env,globals )
                    .interleave(
                        (Forzable)(object)MatchKeyValuePair( new Compound(
                            Globals.FALSE,exp), f, env,globals ));
            return MatchKeyValuePair( new Compound(Globals.FALSE,exp), f, env,globals
                );
        }
        
        /// <summary>
        /// Succeeds only when AMHelper.isType accepts exp under SymbolCatalog.TType in env. It then
        /// binds OrigType to the element and returns the extended frame as the single result.
        /// </summary>
        public  Flowable MatchTypedItem(Sexp exp, Frame f, Environment env,
                                                  Globals globals)
        {
            if( AMHelper.isType(SymbolCatalog.TType,exp,env,globals) )
                f = f.addBinding(new Binding(SymbolCatalog.OrigType,(Flowable)exp));
            else return KStream.theEmptyStream;
            return f;
        }
        
        /// <summary>
        /// Accepts only a two-element list (flag element). The flag is bound to IsType, and the
        /// element must be equalp to the first value already bound to V in f, so V has to be bound
        /// before this step. Any other length fails, for example when a skipped optional element
        /// leaves two or more items.
        /// </summary>
        public  Flowable MatchKeyValuePair(Compound exp, Frame f, Environment env,
                                                      Globals globals)
        {
            if( 2==exp.Length() )
            {
                f = f.addBinding(new Binding(SymbolCatalog.IsType,(Flowable)(
                                                                 Sexp)exp.car));
                exp = exp.cdr;
                if( !f.getBinding(SymbolCatalog.V)
                    .firstValue().equalp(exp.car) ) return
                    KStream.theEmptyStream;
                exp = exp.cdr;
                return f;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// A null result from WfeHelper.wfeFunctorCheckExpression counts as no match for a
        /// SymbolCatalog.AmpWithEvents form. Otherwise the tail of the returned form must be nil.
        /// </summary>
        public  Flowable MatchFunctorBody(Sexp exp, Frame f, Environment env,
                                                  Globals globals)
        {
            if( null!=(exp=WfeHelper.wfeFunctorCheckExpression(exp,(
                                                                        Sexp)SymbolCatalog.AmpWithEvents)) )
                return MatchEndOfList(((Compound)exp).cdr,f,env,globals);
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds with f unchanged only when nothing is left.
        /// </summary>
        public  Flowable MatchEndOfList(Compound exp, Frame f, Environment env,
                                                      Globals globals)
        {
            if( Compound.nil==exp) return f;
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Uses the same functor check as MatchFunctorBody, but for SymbolCatalog.AmpRenamesTo, and
        /// passes the form's tail on as its arguments.
        /// </summary>
        public  Flowable MatchFunctorDefinition(Sexp exp, Frame f, Environment env,
                                                  Globals globals)
        {
            if( null!=(exp=WfeHelper.wfeFunctorCheckExpression(exp,(
                                                                        Sexp)SymbolCatalog.AmpRenamesTo)) )
                return MatchWithExistingFrame(((Compound)exp).cdr,f,env,globals);
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// If S already holds a value, the arguments must repeat that segment exactly. Otherwise a
        /// new segment is captured.
        /// </summary>
        public  Flowable MatchWithExistingFrame(Compound exp, Frame f, Environment env,
                                                      Globals globals)
        {
            if( null!=f.getValue(SymbolCatalog.S)
                )
                return MatchSegmentBound(exp,f,env,globals);
            return MatchSegmentGreedy(exp,exp,f,env,globals);
        }
        
        /// <summary>
        /// Binds S to a SegmentAtom that starts at iseg and is empty at first, because its end
        /// equals exp. The segment is widened in place with setEnd as exp advances. MatchEmptyTail2
        /// accepts only nil, so the loop walks to the end of the list and the final call returns
        /// the frame with S spanning all of it. Example: for (a b c) the end moves to (b c), then
        /// (c), then nil, and S covers a b c.
        /// </summary>
        public  Flowable MatchSegmentGreedy(Compound exp, Compound iseg, Frame f,
                                                    Environment env, Globals globals)
        {
            Flowable seen = null;
            Frame origf = f;
            SegmentAtom sfound = new SegmentAtom(iseg,exp);
            f = f.addBinding(new Binding(SymbolCatalog.S,sfound));
            while( Compound.nil!=exp )
            {
                if( KStream.theEmptyStream
                    !=(seen=MatchEmptyTail2(exp,f,env,globals)) )
                    return seen.interleave(
                        (Forzable)(object)new GenericPromise(this,25,
                            new object[] {
                                exp,iseg,origf,env,globals}));
                exp = exp.cdr; sfound.setEnd(exp);
            }
            return MatchEmptyTail2(exp,f,env,globals);
        }
        
        /// <summary>
        /// Reads the SegmentAtom bound to S and throws if the binding holds anything else. The
        /// arguments must repeat the segment's elements under equalp and then be used up. Example:
        /// with S covering (x y), the list (x y) matches, (x y z) fails in MatchEndOfSequence, (x)
        /// runs out, and (x w) fails on equalp.
        /// </summary>
        public  Flowable MatchSegmentBound(Compound exp, Frame f, Environment env,
                                                      Globals globals)
        {
            Compound endf = null;
            Compound iniseg = null;
            Sexp e = (Sexp)f.getBinding(SymbolCatalog.S).firstValue();
            if( e is SegmentAtom )
            {
                SegmentAtom restoriginal = (SegmentAtom)e;
                endf = restoriginal.getEnd();
                iniseg = restoriginal.getStart();
            } else
                throw new System.Exception(
                    "Matcher evaluation error #3055: Invalid binding of segment");
            // The walk stops by reference, when iniseg reaches the very cons cell stored as the
            // segment's end.
            while( endf!=iniseg )
            {
                if( exp==Compound.nil || !exp.car.equalp(iniseg
                    .car) ) return KStream.theEmptyStream;
                iniseg = iniseg.cdr; exp = exp.cdr;
            }
            return MatchEndOfSequence(exp,f,env,globals);
        }
        
        /// <summary>
        /// Succeeds with f unchanged only when the list is used up.
        /// </summary>
        public  Flowable MatchEndOfSequence(Compound exp, Frame f, Environment env,
                                                  Globals globals)
        {
            if( Compound.nil==exp) return f;
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds with f unchanged only on nil, which is what ends the greedy loop in
        /// MatchSegmentGreedy.
        /// </summary>
        public  Flowable MatchEmptyTail2(Compound exp, Frame f, Environment env,
                                                      Globals globals)
        {
            if( Compound.nil==exp) return f;
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Applies the same functor check to SymbolCatalog.AmpDimArray, and the form's tail starts
        /// the chain of consecutive runs.
        /// </summary>
        public  Flowable MatchFunctorArguments(Sexp exp, Frame f, Environment env,
                                                  Globals globals)
        {
            if( null!=(exp=WfeHelper.wfeFunctorCheckExpression(exp,(
                                                                        Sexp)SymbolCatalog.AmpDimArray)) )
                return MatchArgumentsFromStart(((Compound)exp).cdr,f,env,globals);
            return KStream.theEmptyStream;
        }
        
        public  Flowable MatchArgumentsFromStart(Compound exp, Frame f, Environment env,
                                                  Globals globals)
        {
            return
                MatchSequenceElements(exp,exp,f,env,globals);
        }
        
        /// <summary>
        /// Greedily takes the longest leading run of elements that satisfy MatchElementStep and
        /// binds it to IsRenames. Each element is matched against origf, the frame from the
        /// previous element, so bindings build up along the run. When a step yields several frames,
        /// internal function 24 resumes each one with the remaining list and iseg. Example: for (p
        /// q r) where p and q match once and r does not, IsRenames covers p q and
        /// MatchRemainingElements receives (r).
        /// </summary>
        public  Flowable MatchSequenceElements(Compound exp, Compound iseg, Frame f,
                                                    Environment env, Globals globals)
        {
            Flowable seen = null;
            Frame origf = f;
            SegmentAtom sfound = new SegmentAtom(iseg,exp);
            f = f.addBinding(new Binding(SymbolCatalog.IsRenames,sfound));
            while( Compound.nil!=exp )
            {
                if( KStream.theEmptyStream
                    !=(seen=MatchElementStep(exp.car,origf,env,globals)) )
                {
                    exp = exp.cdr;
                    if( seen.isSingletonStream() )
                        origf = (Frame)seen.getHead();
                    else
                        return seen.flatmap(
                            new GenericInternalFunction(this,24,
                                new object[] {
                                    exp,iseg,env,globals}));
                } else
                    return MatchRemainingElements(exp,f,env,globals);
                // The end moves only after a single-frame success, so the segment covers exactly
                // the elements consumed.
                sfound.setEnd(exp);
            }
            return MatchRemainingElements(exp,f,env,globals);
        }
        
        /// <summary>
        /// This is the element test for the IsRenames run.
        /// </summary>
        public  Flowable MatchElementStep(Sexp exp, Frame f, Environment env,
                                                  Globals globals)
        {
            return
                MatchSegmentForm2(exp,f,env,globals);
        }
        
        public  Flowable MatchRemainingElements(Compound exp, Frame f, Environment env,
                                                      Globals globals)
        {
            return
                MatchElementSequence(exp,exp,f,env,globals);
        }
        
        /// <summary>
        /// Captures the second run the same way, for elements accepted by MatchFirstStep, binds it
        /// to IsNew and uses continuation 23. The run may be empty: if the first element fails at
        /// once, the segment's start equals its end.
        /// </summary>
        public  Flowable MatchElementSequence(Compound exp, Compound iseg, Frame f,
                                                    Environment env, Globals globals)
        {
            Flowable seen = null;
            Frame origf = f;
            SegmentAtom sfound = new SegmentAtom(iseg,exp);
            f = f.addBinding(new Binding(SymbolCatalog.IsNew,sfound));
            while( Compound.nil!=exp )
            {
                if( KStream.theEmptyStream
                    !=(seen=MatchFirstStep(exp.car,origf,env,globals)) )
                {
                    exp = exp.cdr;
                    if( seen.isSingletonStream() )
                        origf = (Frame)seen.getHead();
                    else
                        return seen.flatmap(
                            new GenericInternalFunction(this,23,
                                new object[] {
                                    exp,iseg,env,globals}));
                } else
                    return MatchRemainingTail(exp,f,env,globals);
                sfound.setEnd(exp);
            }
            return MatchRemainingTail(exp,f,env,globals);
        }
        
        /// <summary>
        /// This is the element test for the IsNew run.
        /// </summary>
        public  Flowable MatchFirstStep(Sexp exp, Frame f, Environment env,
                                                  Globals globals)
        {
            return
                MatchEmptyForm(exp,f,env,globals);
        }
        
        public  Flowable MatchRemainingTail(Compound exp, Frame f, Environment env,
                                                  Globals globals)
        {
            return
                MatchElementsWithBinding(exp,exp,f,env,globals);
        }
        
        /// <summary>
        /// Captures the third run, for elements accepted by MatchElementAlternative, binds it to
        /// IsRedim and uses continuation 22.
        /// </summary>
        public  Flowable MatchElementsWithBinding(Compound exp, Compound iseg, Frame f,
                                                    Environment env, Globals globals)
        {
            Flowable seen = null;
            Frame origf = f;
            SegmentAtom sfound = new SegmentAtom(iseg,exp);
            f = f.addBinding(new Binding(SymbolCatalog.IsRedim,sfound));
            while( Compound.nil!=exp )
            {
                if( KStream.theEmptyStream
                    !=(seen=MatchElementAlternative(exp.car,origf,env,globals)) )
                {
                    exp = exp.cdr;
                    if( seen.isSingletonStream() )
                        origf = (Frame)seen.getHead();
                    else
                        return seen.flatmap(
                            new GenericInternalFunction(this,22,
                                new object[] {
                                    exp,iseg,env,globals}));
                } else
                    return MatchTailAfter(exp,f,env,globals);
                sfound.setEnd(exp);
            }
            return MatchTailAfter(exp,f,env,globals);
        }
        
        /// <summary>
        /// This is the element test for the IsRedim run.
        /// </summary>
        public  Flowable MatchElementAlternative(Sexp exp, Frame f, Environment env,
                                                  Globals globals)
        {
            return
                MatchSingleVariableForm(exp,f,env,globals);
        }
        
        public  Flowable MatchTailAfter(Compound exp, Frame f, Environment env,
                                                      Globals globals)
        {
            return
                MatchGroupedElements(exp,exp,f,env,globals);
        }
        
        /// <summary>
        /// Captures the fourth run, for elements that pass MatchNotType, binds it to IsType and
        /// uses continuation 21. What follows the run goes to MatchAfterSkip.
        /// </summary>
        public  Flowable MatchGroupedElements(Compound exp, Compound iseg, Frame f,
                                                    Environment env, Globals globals)
        {
            Flowable seen = null;
            Frame origf = f;
            SegmentAtom sfound = new SegmentAtom(iseg,exp);
            f = f.addBinding(new Binding(SymbolCatalog.IsType,sfound));
            while( Compound.nil!=exp )
            {
                if( KStream.theEmptyStream
                    !=(seen=MatchNotType(exp.car,origf,env,globals)) )
                {
                    exp = exp.cdr;
                    if( seen.isSingletonStream() )
                        origf = (Frame)seen.getHead();
                    else
                        return seen.flatmap(
                            new GenericInternalFunction(this,21,
                                new object[] {
                                    exp,iseg,env,globals}));
                } else
                    return MatchAfterSkip(exp,f,env,globals);
                sfound.setEnd(exp);
            }
            return MatchAfterSkip(exp,f,env,globals);
        }
        
        /// <summary>
        /// Works as a pure test: it returns f unchanged when AMHelper.isType accepts exp under
        /// SymbolCatalog.VbType, so elements in the IsType run add no bindings.
        /// </summary>
        public  Flowable MatchNotType(Sexp exp, Frame f, Environment env,
                                                  Globals globals)
        {
            if( AMHelper.isType(SymbolCatalog.VbType,exp,env,globals) ) return f;
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// After the runs, the next element must be present and equalp to the first value bound to
        /// V. That element is consumed, and the remainder goes to BindSegment as both the list and
        /// the segment start. Example: for remaining (v z) with V bound to v, BindSegment gets (z)
        /// twice, while an empty list or another element fails.
        /// </summary>
        public  Flowable MatchAfterSkip(Compound exp, Frame f, Environment env,
                                                  Globals globals)
        {
            if( Compound.nil!=exp && f.getBinding(
                SymbolCatalog.V).firstValue()
                .equalp(exp.car) ) exp = exp.cdr;
            else return KStream.theEmptyStream;
            return BindSegment(exp,exp,f,env,globals);
        }
    }
}
