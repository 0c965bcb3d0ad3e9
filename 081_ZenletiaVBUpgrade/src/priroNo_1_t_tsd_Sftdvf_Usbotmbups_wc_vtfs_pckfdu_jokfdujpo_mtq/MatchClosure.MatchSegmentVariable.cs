/*
 * Matching steps and rule helpers for a closure in the Kablok runtime. Each step takes the
 * still-unmatched part of an input list (exp) and a frame of bindings, and returns either that
 * frame as a single solution or KStream.theEmptyStream for failure. Functor steps check a term's
 * head through WfeHelper, drop the head and pass the arguments to a binding step, which ends in a
 * check that no input is left. The first occurrence of a segment symbol binds a SegmentAtom that
 * is stretched over the input, while a later occurrence compares the input element by element
 * against the bound span. The remaining methods build or filter results by calling functions
 * looked up in the environment, and force some of those results at once.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq
{
    using System;

    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    public partial class MatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        /// <summary>
        /// Binds S to a segment that starts at iseg and grows by one element per pass. Example with
        /// iseg = exp = (a b): S starts empty and the check fails on (a b). Then exp and the end
        /// move to (b), so S covers a, and the check fails again. Both move to nil, so S covers (a
        /// b), the loop exits, and the final check returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Keeps the frame from before S is bound; the deferred alternative below is built from
            // this frame, not from the extended one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresults = null;
            // The start stays fixed while setEnd moves the end. The same object sits in the
            // binding, so each move changes what S holds in cframe.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // addBinding yields the frame that carries S; later checks and the returned solution
            // see that frame, not the caller's.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolS, segment));
            // At the latest, the loop leaves exp at nil, so the call after it always sees the end
            // of the input.
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // CheckAtEndOfInput succeeds only on nil, so for a non-empty exp it returns the
                // empty stream and the loop goes on.
                if ((matchresults = CheckAtEndOfInput(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // On success, the solutions found so far are interleaved with a
                    // GenericPromise. The promise holds this closure, the number 17, the current
                    // position, the segment start and the frame without S.
                    return matchresults.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 17, new object[] { exp, iseg, frame, env, globals }));
                }
                // Advancing first and then setting the end keeps the segment stopping exactly
                // where the unmatched input begins.
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Here exp is nil, so this returns cframe with S spanning from iseg to the end of the
            // list.
            return CheckAtEndOfInput(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the input against a segment S already holds. Every element from the segment
        /// start up to its end must be equalp to the next input element, and the input must then be
        /// used up. Example: S spans (a b) inside (a b c), so start is (a b c) and end is (c).
        /// Input (a b) matches and returns cframe, (a x) fails at x, and (a b d) fails in
        /// FinishMatch because (d) is left over.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound wendidx = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound wbegidx = null;
            // firstValue gives the bound value; anything other than a SegmentAtom is rejected
            // below with an exception rather than a failed match.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp wsegatom = cframe.getBinding(SymbolTableAtoms.SymbolS).firstValue();
            if (wsegatom is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom wsegment = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) wsegatom);
                wendidx = wsegment.getEnd();
                wbegidx = wsegment.getStart();
            }
            else
            {
                // The message text is the same as in MatchBoundSegmentTail, so both segment
                // symbols report a bad binding the same way.
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            // The loop stops when wbegidx reaches the very node stored as the end, compared by
            // reference, so the span length comes from list structure, not contents.
            while (wbegidx != wendidx)
            {
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    // The first pair of elements that are not equalp ends the match with no
                    // solutions.
                    if (!exp.car.equalp(wbegidx.car))
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    // Running out of input before the span ends is a mismatch.
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // Both cursors step together, keeping input and span aligned.
                wbegidx = wbegidx.cdr;
                exp = exp.cdr;
            }
            // The whole span matched; any input left over makes FinishMatch fail.
            return FinishMatch(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds with cframe only when no input remains. The frame itself is returned as the
        /// single solution, and the empty stream means no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Uses the same nil test as FinishMatch; MatchSegmentVariable calls it inside its loop,
        /// where exp is never nil, and once after the loop.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAtEndOfInput(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts a term only when WfeHelper.wfeFunctorCheckExpression returns non-null for the
        /// Extends symbol. That result is cast to Compound and its head dropped, so only the
        /// arguments reach MatchRestOfFunctor; a null result gives no solutions.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The helper's result replaces exp, so the cast below applies to what the helper
            // returned, not to the original argument.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTableAtoms.SymbolExtends)) != null)
            {
                return MatchRestOfFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestOfFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Passes the argument list as both the input and the segment start.
            return BindSegmentValue(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds ParentP to a SegmentAtom from exp to nil, which takes every remaining
            // argument. This step never fails. Example: arguments (p q) bind ParentP to the span
            // (p q).
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolParentP, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Filters one match result. An empty result stays empty; otherwise the test runs in env
        /// adjoined with the result's bindings. A single FALSE drops the match and any other single
        /// value keeps matchresult unchanged. A stream of several values is flat-mapped through an
        /// internal function that holds matchresult.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable sol = null;
                // The cast needs a non-empty matchresult to be a Frame, which is what the matching
                // steps return; adjoin makes its bindings visible to lookups inside the test.
                sol = EvaluateNegatedTest(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult)), globals);
                if (sol == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    sol = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (sol.isSingletonStream())
                    {
                        // Identity against Globals.FALSE is the only failing case; any other
                        // single value counts as passing.
                        if (sol == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        {
                            sol = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                        {
                            sol = matchresult;
                        }
                    }
                    else
                    {
                        // Each solution of the test goes through a GenericInternalFunction built
                        // with this closure, the number 16 and matchresult, and the results are
                        // flattened into one stream.
                        sol = sol.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] { matchresult }));
                    }
                }
                return sol;
            }
        }
        
        /// <summary>
        /// Inverts a NullP test. It looks up ComponentName and passes it to
        /// GetComponentCompleteName, passes that result to GetVbUserObjectInjections, and passes
        /// that result to NullP. Each argument list is built with crossCons onto nil. If the head
        /// of NullP's result is anything but Globals.FALSE, it returns FALSE; otherwise it returns
        /// TRUE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegatedTest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // getHead reads only the first solution of NullP, so any further solutions do not
            // affect the outcome.
            if (env.lookupVariable(SymbolTableAtoms.SymbolNullP).apply(env.lookupVariable(SymbolTableAtoms.SymbolGetVbUserObjectInjections).apply(env.lookupVariable(SymbolTableAtoms.SymbolGetComponentCompleteName).apply(env.lookupVariable(SymbolTableAtoms.SymbolComponentName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                result = tmp;
            }
            else
                result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            return result;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleton(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds ComponentName to the whole term; this step has no failing case.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolComponentName, exp));
            return cframe;
        }
        
        /// <summary>
        /// Accepts a term only when the functor check for Global passes and nothing follows the
        /// head, because MatchEmptyTail requires the remaining arguments to be nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndMarkerTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTableAtoms.SymbolGlobal)) != null)
            {
                return MatchEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts a term whose functor check for RenamesTo passes, then matches its arguments in
        /// MatchVariableBinding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTableAtoms.SymbolRenamesTo)) != null)
            {
                return MatchVariableBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Treats Renames as a pattern variable for the first argument: if already bound, the
        /// argument must be equalp to the bound value; otherwise it is bound now. The remaining
        /// arguments go to VbCtrlFlag the same way. Example: with Renames bound to n, arguments (n
        /// a b) pass the first test and (m a b) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null from getValue is taken to mean Renames is not yet bound.
            if (cframe.getValue(SymbolTableAtoms.SymbolRenames) != null)
            {
                if (!cframe.getBinding(SymbolTableAtoms.SymbolRenames).firstValue().equalp(exp.car))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else
            {
                // The frame returned by addBinding replaces cframe for every following step,
                // including the VbCtrlFlag check.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolRenames, exp.car));
                exp = exp.cdr;
            }
            // If VbCtrlFlag is already in the frame, the rest must repeat that segment exactly.
            // Otherwise a new segment starts at the current position.
            if (cframe.getValue(SymbolTableAtoms.SymbolVbCtrlFlag) != null)
            {
                return MatchBoundSegmentTail(exp, cframe, env, globals);
            }
            else
            {
                return MatchSegmentBinding(exp, exp, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Works like MatchSegmentVariable but binds VbCtrlFlag and checks with MatchEmptyRest.
        /// Called with exp as both start and input, the segment starts empty and grows to the end,
        /// so VbCtrlFlag ends up covering every remaining argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresults = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolVbCtrlFlag, segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((matchresults = MatchEmptyRest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Uses the same interleaving with a GenericPromise as MatchSegmentVariable,
                    // built here with the number 15 and the frame from before VbCtrlFlag was
                    // bound.
                    return matchresults.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 15, new object[] { exp, iseg, frame, env, globals }));
                }
                exp = exp.cdr;
                // The end follows exp after each step, keeping the segment flush with the
                // unmatched input.
                segment.setEnd(exp);
            }
            return MatchEmptyRest(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Counterpart of MatchBoundSegment for VbCtrlFlag. A non-SegmentAtom binding throws, and
        /// each span element must be equalp to the next input element. Running out of input fails,
        /// and MatchEmptyEnd requires nothing to be left after the span.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound wendidx = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound wbegidx = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp wsegatom = cframe.getBinding(SymbolTableAtoms.SymbolVbCtrlFlag).firstValue();
            if (wsegatom is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom wsegment = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) wsegatom);
                wendidx = wsegment.getEnd();
                wbegidx = wsegment.getStart();
            }
            else
            {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            // The span end is found by reference equality with the stored end node, as in
            // MatchBoundSegment.
            while (wbegidx != wendidx)
            {
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    if (!exp.car.equalp(wbegidx.car))
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                wbegidx = wbegidx.cdr;
                exp = exp.cdr;
            }
            return MatchEmptyEnd(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Uses the same nil test as FinishMatch and is reached after MatchBoundSegmentTail has
        /// consumed the span.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Uses the same nil test, called by MatchSegmentBinding inside and after its loop.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds a result in three ordered steps. First, InjectedObjects is defined as Segment
        /// applied to an empty argument list, with every solution forced. Second, a new
        /// MatchClosure created with 3 is mapped over the segment HashtableToSegment makes from the
        /// component's user object injections, again forced. Finally, Skeleton is applied to a list
        /// assembled from current bindings, which reads InjectedObjects, so the definition must
        /// come first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterMatchRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolTableAtoms.SymbolInjectedObjects, env.lookupVariable(SymbolTableAtoms.SymbolSegment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
            // forceAllSolutions evaluates the mapping in full before the Skeleton list is built;
            // the mapping's own result is discarded.
            env.lookupVariable(SymbolTableAtoms.SymbolMapSegment).apply(new MatchClosure(3, env, globals).crossCons(env.lookupVariable(SymbolTableAtoms.SymbolHashtableToSegment).apply(env.lookupVariable(SymbolTableAtoms.SymbolGetVbUserObjectInjections).apply(env.lookupVariable(SymbolTableAtoms.SymbolGetComponentCompleteName).apply(env.lookupVariable(SymbolTableAtoms.SymbolComponentName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // Skeleton's arguments, in order: RenamesP joined with crossAppend, Name, S1 joined
            // in, the result of Class, and S2 joined in. Class gets GlobalP, ComponentName,
            // Extends applied to ParentP, RenamesP, EventInterfaceP, InjectedObjects,
            // FirstComponentElements and LastComponentElement. Only ComponentName, the Extends
            // result and LastComponentElement are added with crossCons; the rest are joined with
            // crossAppend.
            return env.lookupVariable(SymbolTableAtoms.SymbolSkeleton).apply(env.lookupVariable(SymbolTableAtoms.SymbolRenamesP).crossAppend(env.lookupVariable(SymbolTableAtoms.SymbolName).crossCons(env.lookupVariable(SymbolTableAtoms.SymbolS1).crossAppend(env.lookupVariable(SymbolTableAtoms.SymbolClass).apply(env.lookupVariable(SymbolTableAtoms.SymbolGlobalP).crossAppend(env.lookupVariable(SymbolTableAtoms.SymbolComponentName).crossCons(env.lookupVariable(SymbolTableAtoms.SymbolExtends).apply(env.lookupVariable(SymbolTableAtoms.SymbolParentP).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTableAtoms.SymbolRenamesP).crossAppend(env.lookupVariable(SymbolTableAtoms.SymbolEventInterfaceP).crossAppend(env.lookupVariable(SymbolTableAtoms.SymbolInjectedObjects).crossAppend(env.lookupVariable(SymbolTableAtoms.SymbolFirstComponentElements).crossAppend(env.lookupVariable(SymbolTableAtoms.SymbolLastComponentElement).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))), null, globals).crossCons(env.lookupVariable(SymbolTableAtoms.SymbolS2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
        }
        
        /// <summary>
        /// Succeeds only for an argument list of exactly one element; an empty list or one with a
        /// second element yields no solutions. Matching starts from the empty PairFrame.nil, so no
        /// earlier bindings carry in.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchListElement(exp.car, frame, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only a ListAtom is matched, through its expanded content; any other value fails.
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom)
            {
                return MatchListContent(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom) exp).getExpandedListContent(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs at least two elements. The first is skipped without being checked, and everything
        /// after it becomes InjectedElements. Example: content (h x y) binds (x y), while content
        /// (h) or an empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListContent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // withEndingAtomToKons is applied to the tail before binding, so the bound value
                // is that converted form, not the raw tail.
                return BindListTail(exp.withEndingAtomToKons(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds InjectedElements; this step cannot fail.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolInjectedElements, exp));
            return cframe;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyOnceMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Maps a new MatchClosure created with 4 over the InjectedElements value through
            // MapSegment. The stream is returned without calling forceAllSolutions, unlike the
            // mappings in RegisterMatchRules.
            return env.lookupVariable(SymbolTableAtoms.SymbolMapSegment).apply(new MatchClosure(4, env, globals).crossCons(env.lookupVariable(SymbolTableAtoms.SymbolInjectedElements).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Accepts exactly one element and returns a fresh frame, built from PairFrame.nil, that
        /// binds X to it. Example: (v) gives a frame with X = v, while () and (v w) give the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleResult(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.SymbolX, exp.car));
                return result;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // EvaluateRuleBody's solutions are all forced and discarded, so the caller always
            // receives Compound.nil whatever the body produced.
            EvaluateRuleBody(env, globals).forceAllSolutions();
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
    }
}
