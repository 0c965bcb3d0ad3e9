/*
 * Matches s-expression argument lists against pattern pieces by threading a Frame of bindings
 * through chains of small methods. Each method returns the frame, a stream of frames, or
 * KStream.theEmptyStream on failure. Functor checks through WfeHelper pass the elements after the
 * head onward. Segment matchers bind a SegmentAtom in the frame and widen it by mutating its end
 * as they walk the list, and bound-segment checks compare a later list against the elements
 * already bound to XSymbol. When an element match yields several frames, the remaining work goes
 * to flatmap or interleave through a GenericInternalFunction or GenericPromise that captures the
 * remaining list.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Closures26 {
    public partial class MatchClosure2 : ClosureAtom {

        /// <summary>
        /// Checks that exp holds exactly the elements of the segment already bound to XSymbol and
        /// nothing more. It reads the SegmentAtom's start and end, then walks from start to the end
        /// cell, comparing each element with the matching element of exp by equalp. Example: with X
        /// bound to (a b), exp (a b) returns cframe. Exp (a b c) leaves (c), so FinishMatch2 fails.
        /// Exp (a) runs out during the walk and fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end = default(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patt = default(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound);
            // Only the first value of the XSymbol binding is used. A value that is not a
            // SegmentAtom raises an exception instead of producing a failed match.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp obj = cframe.getBinding(WellKnownSymbols.XSymbol).firstValue();
            if ((obj is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) (obj);
                end = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (sa.getEnd()));
                patt = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (sa.getStart()));
            }
            else {
                throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            // patt != end compares references, and end is a later cell of the same list as start,
            // so the walk stops right after the bound elements. An empty segment (start == end)
            // skips the loop and only requires exp to be empty.
            while ((patt != end)) {
                // Running out of exp before the segment is fully compared means exp is shorter
                // than the bound value, so there is no match.
                if ((exp != Compound.nil)) {
                    if ((!exp.car.equalp(patt.car))) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                patt = patt.cdr;
                exp = exp.cdr;
            }
            // Whatever remains of exp after the bound prefix decides the result: only an empty
            // remainder matches.
            return this.FinishMatch2((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
        }
        /// <summary>
        /// Terminal step of a match: returns the current frame as the result only when every
        /// element of exp has been consumed, and the empty stream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatch2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Compound.nil)) {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same end test as FinishMatch2: the frame is the result only when exp is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteEmptyMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Compound.nil)) {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exp only if wfeFunctorCheckExpression gives a non-null result under
        /// WfcObjectSymbol. That result is used as the compound, and its cdr (the elements after
        /// the head) goes on to segment matching. Null means the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp)), WellKnownSymbols.WfcObjectSymbol)))) != null)) {
                return this.MatchSegmentTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the segment with its start and its current end at the same cell, so the segment
        /// begins empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // finding the match
            return this.MatchSegmentGreedy2(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Greedy segment matcher: binds AttributesSymbol to a SegmentAtom starting at iseg and
        /// extends it while each next element matches through DispatchMatch. The leftover list is
        /// then handed to MatchPairAndRest. Example: for exp (e1 e2 c d) where e1 and e2 each give
        /// one frame and c fails, the segment grows to (e1 e2) and MatchPairAndRest gets (c d).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentGreedy2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            // elementFrame is the frame given to each element match. It starts as the incoming
            // frame, captured before the AttributesSymbol binding is added. A singleton result
            // replaces it, so one element's bindings carry into the next element's match.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame elementFrame = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (iseg)), exp);
            // The same SegmentAtom object is later widened through sa.setEnd instead of being
            // rebound.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.AttributesSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (sa))));
            while ((exp != Compound.nil)) {
                // An element that yields the empty stream ends the segment. That element becomes
                // the first one handed to MatchPairAndRest, which receives cframe, the frame
                // holding the segment binding.
                if ((head = this.DispatchMatch(exp.car, elementFrame, env, globals)) != KStream.theEmptyStream) {
                    // it is a flatmap
                    exp = exp.cdr;
                    // A single result lets the loop continue in place with that frame. With
                    // several results, the list (already advanced past this element) goes with
                    // iseg, env and globals into a GenericInternalFunction that flatmap applies to
                    // each result frame.
                    if (head.isSingletonStream()) {
                        elementFrame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (head.getHead()));
                    }
                    else {
                        return head.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 121, new object[] { exp, iseg, env, globals }));
                    }
                }
                else {
                    return this.MatchPairAndRest(exp, cframe, env, globals);
                }
                // Extends the bound segment to end at the new exp, so it covers the element just
                // matched.
                sa.setEnd(exp);
            }
            // last end match
            return this.MatchPairAndRest(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches one element of the greedy segment by forwarding unchanged to
        /// MatchFunctorAlternation.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.MatchFunctorAlternation(exp, cframe, env, globals);
        }
        /// <summary>
        /// Needs at least two elements. It binds ActiveXFlagSymbol to the first, matches the second
        /// with MatchSingleFunctor, and flatmaps each resulting frame into a
        /// GenericInternalFunction carrying the list after the second element. Example: (c d e)
        /// binds c, matches d and passes (e) on. Both (c) and an empty list give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ActiveXFlagSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((exp != Compound.nil)) {
                // exp.cdr is captured here, so the continuation resumes at the element after the
                // one MatchSingleFunctor is matching.
                return this.MatchSingleFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 120, new object[] { exp.cdr, env, globals }));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the whole of exp as the rest segment, starting at its first cell.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.BindRemainingSegmentFrom(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds RestSymbol to a SegmentAtom running from exp to the end of the list, so it takes
        /// every remaining element, including none. It then always succeeds, because FinishMatch2
        /// receives an empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.RestSymbol, (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Compound.nil))))));
            return this.FinishMatch2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframe)), env, globals);
        }
        /// <summary>
        /// Accepts exp only when the functor check under ConstructorSymbol gives a non-null
        /// compound. Its elements after the head then go to SkipLeadingLiteral; otherwise the
        /// result is the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp)), WellKnownSymbols.ConstructorSymbol)))) != null)) {
                return this.SkipLeadingLiteral((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires the first element to equal VbUpgradeNameAtoms.ZenletiaMsrdcHelperTypeName by
        /// equalp; a different first element or an empty list fails. The elements after that
        /// literal are then bound as a whole. Example: (L x y), with L equal to that name, binds
        /// S0Symbol to (x y).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipLeadingLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Compound.nil) && exp.car.equalp(VbUpgradeNameAtoms.ZenletiaMsrdcHelperTypeName))) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.BindLiteralSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S0Symbol to everything from exp to the end of the list and returns the frame
        /// directly, so it succeeds even when no elements remain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLiteralSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.S0Symbol, (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Compound.nil))))));
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe));
        }
        /// <summary>
        /// Functor check under AttributeListSymbol that leads to MatchBoundOrNew3. exp is
        /// reassigned to the checker's result, so the cdr taken belongs to that result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorAlternation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp)), WellKnownSymbols.AttributeListSymbol)))) != null)) {
                return this.MatchBoundOrNew3((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Chooses between two modes by whether XSymbol already has a value in cframe. If it does,
        /// exp must repeat the bound elements exactly (MatchBoundSegment7); if not, a new segment
        /// is bound (MatchInterleavedSegment). A pattern variable therefore has to match equal
        /// lists on its second and later occurrences.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundOrNew3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((cframe.getValue(WellKnownSymbols.XSymbol) != null)) {
                // found a position variable in the pattern: verify going backwards
                return this.MatchBoundSegment7(exp, cframe, env, globals);
            }
            else {
                // finding the match
                return this.MatchInterleavedSegment(exp, exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// Binds XSymbol to a SegmentAtom that starts empty and grows one element per step. After
        /// each step, CompleteInterleave tests whether the remaining list completes the match.
        /// Example: for exp (p q), the segment is tried as (), then (p), then (p q).
        /// CompleteInterleave accepts only an empty remainder, so the remainders (p q) and (q)
        /// fail, and the loop ends with X bound to (p q).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleavedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame elementFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (iseg)), exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (sa))));
            while ((exp != Compound.nil)) {
                // CompleteInterleave is tested with cframe, which holds the X binding. The
                // GenericPromise instead keeps exp, iseg and elementFrame, the frame captured
                // before that binding.
                if ((head = this.CompleteInterleave(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return head.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 119, new object[] { exp, iseg, elementFrame, env, globals }));
                }
                // Advancing exp before setEnd moves one element from the remainder into the
                // segment.
                exp = exp.cdr;
                sa.setEnd(exp);
            }
            // last end match
            return this.CompleteInterleave(exp, cframe, env, globals);
        }
        /// <summary>
        /// Same bound-segment check as MatchSegmentBinding but ending in CompleteBoundMatch. exp
        /// succeeds only when it holds exactly, by equalp, the elements already bound to XSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegment7(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end = default(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patt = default(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound);
            // A value under XSymbol that is not a segment raises an exception instead of producing
            // the empty stream.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp obj = cframe.getBinding(WellKnownSymbols.XSymbol).firstValue();
            if ((obj is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) (obj);
                end = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (sa.getEnd()));
                patt = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (sa.getStart()));
            }
            else {
                throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            // Stops when patt reaches the end cell of the bound segment. A shorter exp fails at
            // the nil test, and a differing element fails at equalp.
            while ((patt != end)) {
                if ((exp != Compound.nil)) {
                    if ((!exp.car.equalp(patt.car))) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                patt = patt.cdr;
                exp = exp.cdr;
            }
            return this.CompleteBoundMatch((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts the frame only when no elements are left after the bound segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteBoundMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Compound.nil)) {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Remainder test used while a new segment grows: only an empty remainder completes the
        /// match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompleteInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Compound.nil)) {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry for the typed variant: the WfcObjectSymbol functor check must give a non-null
        /// compound, whose elements after the head are matched by MatchFunctorBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp)), WellKnownSymbols.WfcObjectSymbol)))) != null)) {
                return this.MatchFunctorBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the typed greedy segment empty, with its start and current end both at exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // finding the match
            return this.MatchSegmentFlatmap(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Greedy segment like MatchSegmentGreedy2, but elements are matched by DispatchMatchSingle
        /// and the leftover by MatchTypedElement. Example: for exp (e1 f t n r) where e1 gives one
        /// frame and f fails, the AttributesSymbol segment is (e1) and MatchTypedElement receives
        /// (f t n r).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFlatmap(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            Zenletia.Kablok.Runtime.evaluator.environments.Frame elementFrame = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (iseg)), exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.AttributesSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (sa))));
            while ((exp != Compound.nil)) {
                // Each element is matched in elementFrame. A singleton result becomes the frame
                // for the next element, and an empty result stops the segment at this element.
                if ((head = this.DispatchMatchSingle(exp.car, elementFrame, env, globals)) != KStream.theEmptyStream) {
                    // it is a flatmap
                    exp = exp.cdr;
                    if (head.isSingletonStream()) {
                        elementFrame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (head.getHead()));
                    }
                    else {
                        // With several frames, flatmap hands each frame to a
                        // GenericInternalFunction together with the advanced exp, iseg, env and
                        // globals.
                        return head.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 118, new object[] { exp, iseg, env, globals }));
                    }
                }
                else {
                    return this.MatchTypedElement(exp, cframe, env, globals);
                }
                // Widens the AttributesSymbol segment to end at the next element not yet matched.
                sa.setEnd(exp);
            }
            // last end match
            return this.MatchTypedElement(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches one element of the typed segment by forwarding to MatchTypedFunctor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchMatchSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.MatchTypedFunctor(exp, cframe, env, globals);
        }
        /// <summary>
        /// Needs at least three elements. The first is bound to ActiveXFlagSymbol, the second must
        /// pass AMHelper.isType against RCommonDialogTypeSymbol, the third is bound to NameSymbol,
        /// and everything after goes to BindTypedSegment. Example: (f t n r1 r2), with t of that
        /// type, binds f, n and rest (r1 r2); (f t) fails for lack of a third element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ActiveXFlagSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((exp != Compound.nil)) {
                // The type check only tests the element and adds no binding for it.
                if ((!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(WellKnownSymbols.RCommonDialogTypeSymbol, exp.car, env, globals))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.NameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.BindTypedSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds RestSymbol to the list from exp to its end, with zero or more elements. It always
        /// succeeds, because FinishMatch2 receives an empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.RestSymbol, (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Compound.nil))))));
            return this.FinishMatch2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframe)), env, globals);
        }
        /// <summary>
        /// Typed-path element check: the AttributeListSymbol functor check must give a non-null
        /// compound, whose elements after the head go to MatchTypedBoundOrNew. Otherwise the
        /// element fails with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (exp)), WellKnownSymbols.AttributeListSymbol)))) != null)) {
                return this.MatchTypedBoundOrNew((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// An existing XSymbol value in cframe routes to MatchSegmentPrefix2, and its absence
        /// routes to MatchTypedInterleave, which binds a new segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedBoundOrNew(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((cframe.getValue(WellKnownSymbols.XSymbol) != null)) {
                // found a position variable in the pattern: verify going backwards
                return this.MatchSegmentPrefix2(exp, cframe, env, globals);
            }
            else {
                // finding the match
                return this.MatchTypedInterleave(exp, exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// Binds XSymbol to a segment that grows one element at a time and tests the remaining list
        /// with CompleteIfExhaustedAlt after each step. The first non-empty result is returned
        /// interleaved with a GenericPromise holding exp, iseg, elementFrame, env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame elementFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            // sa starts with both start and end at exp, so the first candidate segment is empty.
            // setEnd in the loop widens this same object already bound under XSymbol.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (iseg)), exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (sa))));
            while ((exp != Compound.nil)) {
                if ((head = this.CompleteIfExhaustedAlt(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return head.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 117, new object[] { exp, iseg, elementFrame, env, globals }));
                }
                exp = exp.cdr;
                // After the advance, the segment covers every element before the new exp.
                sa.setEnd(exp);
            }
            // last end match
            return this.CompleteIfExhaustedAlt(exp, cframe, env, globals);
        }
    }

}
