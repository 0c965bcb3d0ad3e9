/*
 * Implements five match-and-expand rules in one closure class. apply picks a rule by closureid and
 * runs that rule's matcher over the argument list to build a frame of bindings. It then evaluates
 * the rule's expansion in the closure's environment adjoined with that frame. Matchers return
 * either a Frame or KStream.theEmptyStream. The multi-step matchers chain through stream flatmap
 * and interleave, passing GenericInternalFunction or GenericPromise objects whose label and state
 * array are dispatched back through call. Segment variables are matched by trying split points
 * lazily, and some expansions define or set environment variables that later steps read, so
 * statement order matters.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq {

using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
    /// <summary>
    /// Closure atom whose rule is chosen by closureid (cases 0 to 4 in apply). Every matcher here
    /// takes a Frame and returns either a Frame, possibly extended with new bindings, or
    /// KStream.theEmptyStream for failure. Failure is always tested by reference against
    /// theEmptyStream, so a matcher must return that exact object to signal no match, never another
    /// empty stream.
    /// </summary>
    [Serializable]
    public class RuleClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Rule 4 matcher: succeeds with the empty frame PairFrame.nil when the argument list has
        /// exactly two elements, and binds nothing. For example (a b) gives PairFrame.nil, while
        /// (a) or (a b c) gives theEmptyStream, which sends apply to its no-match path.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTwoElementForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                // The two cdr steps only advance the local pointer past the two matched elements;
                // the returned frame does not depend on them.
                exp = exp.cdr;
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 4 expansion: ignores the environment and returns Globals.FALSE, so a two-argument
        /// call to a closure with id 4 evaluates to FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Rule 2 matcher entry: starts from the empty frame and passes the argument list as both
        /// scan position and segment start, so the first UOne segment tried is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchSegmentsFrom(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds UOne to the segment from iseg up to exp, then widens it one element at a time
        /// until the remaining arguments match MatchRemainingExpressions. On the first success it
        /// returns those frames interleaved with a promise (label 14) that restarts one element
        /// further on, so later split points are produced lazily. Example with args (a b c): UOne
        /// is tried as (), then (a), then (a b). If (b c) matches after (a), the result holds those
        /// frames followed by a search that begins with UOne bound to (a b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Kept so the restart under label 14 begins from the frame without this call's UOne
            // binding; reusing cframe would carry the old UOne binding into the next attempt.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable possibleresult = null;
            // The segment starts empty, since start and end are both the first unmatched element.
            // setEnd is only called after an attempt returned theEmptyStream, and a successful
            // attempt returns at once. A segment already inside a returned frame is therefore
            // never widened afterwards, and each restart builds a new SegmentAtom.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.UOne, ((Flowable)(segment))));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Any result other than the theEmptyStream reference counts as success, even a
                // lazy stream that later yields nothing.
                if ((possibleresult = this.MatchRemainingExpressions(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = possibleresult;
                    RuleClosure4 caller = this;
                    // State order (exp, iseg, initialFrame, env, globals) must match the casts in
                    // call case 14, which resumes with exp.cdr, the same iseg and initialFrame.
                    int label = 14;
                    var state = new object[5];
                    state[0] = exp;
                    state[1] = iseg;
                    state[2] = initialFrame;
                    state[3] = env;
                    state[4] = globals;
                    return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(caller, label, state));
                }
                else
                {
                    // Step past one more element and widen the segment to cover it, so UOne now
                    // holds everything from iseg up to the new exp.
                    exp = exp.cdr;
                    
                    segment.setEnd(exp);
                }
            }
            // Reached only when no split before the end matched. With exp at nil,
            // MatchRemainingExpressions returns theEmptyStream, so a UOne segment covering every
            // argument yields no match.
            return this.MatchRemainingExpressions(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the element right after the UOne segment with MatchFunctorPattern. For each
        /// resulting frame it continues (label 13) with the rest of the list in
        /// StartSegmentMatchWithFrame. An empty remainder fails, because this position needs an
        /// element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingExpressions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = MatchFunctorPattern(exp.car, cframe, env, globals);
                RuleClosure4 caller = this;
                int label = 13;
                var state = new object[3];
                // Only the tail after the matched element is saved; the frame itself arrives later
                // as the flatmap argument.
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(caller, label, state));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the UEleven segment search at the given list with the frame built so far. As with
        /// StartSegmentMatch, the first candidate segment is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentMatchWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchSegmentsWithFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same widening scheme as MatchSegmentsFrom, but for UEleven. Each split is tested with
        /// MatchPatternElements, and later splits are resumed through label 12 from initialFrame,
        /// so UOne and BodyImport bindings survive while UEleven is rebound fresh.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentsWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable possibleresult = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.UEleven, ((Flowable)(segment))));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Success is again detected by reference inequality with theEmptyStream.
                if ((possibleresult = this.MatchPatternElements(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = possibleresult;
                    RuleClosure4 caller = this;
                    int label = 12;
                    var state = new object[5];
                    state[0] = exp;
                    state[1] = iseg;
                    state[2] = initialFrame;
                    state[3] = env;
                    state[4] = globals;
                    return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(caller, label, state));
                }
                else
                {
                    // Widen UEleven by one element. For example, after failing at (x y), UEleven
                    // covers (x) and the next try starts at (y).
                    exp = exp.cdr;
                    
                    segment.setEnd(exp);
                }
            }
            // With exp at nil MatchPatternElements returns theEmptyStream, so UEleven never
            // absorbs every remaining item.
            return this.MatchPatternElements(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the element after UEleven with MatchFirstPattern. For each frame it binds (label
        /// 11) the rest of the list to UTwo through StartSingleSegmentMatch. Rule 2 arguments
        /// therefore read: UOne items, an Imports form, UEleven items, one ClassDecl element, then
        /// UTwo items.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = MatchFirstPattern(exp.car, cframe, env, globals);
                RuleClosure4 caller = this;
                int label = 11;
                var state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(caller, label, state));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds UTwo to the remaining list without any search, since UTwo takes everything that is
        /// left.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSingleSegmentMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSingleSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds UTwo to everything from exp to the end of the list. This includes an empty
        /// remainder, so this step always succeeds and returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.UTwo, ((Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        /// <summary>
        /// Binds ClassDecl to the whole element first, then (label 10) checks the same element's
        /// inner shape with MatchSexpPattern under the frame that already holds ClassDecl. The
        /// expansion can then reuse the element intact as well as its parts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
            // The addBinding result replaces cframe, and that extended frame is the single value
            // flatmapped below.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.ClassDecl, ((Flowable)(exp))));
            value = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = value;
            RuleClosure4 caller = this;
            int label = 10;
            var state = new object[3];
            state[0] = exp;
            state[1] = env;
            state[2] = globals;
            return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(caller, label, state));
        }
        /// <summary>
        /// Thin forwarder to MatchSexpChecked.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchSexpChecked(exp, cframe, env, globals);
        }
        /// <summary>
        /// The element must pass WfeHelper.wfeCheckExpression. Its non-null result is reassigned to
        /// exp and cast to Compound for the head and tail checks, and null fails the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return this.MatchCompoundPattern((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks the compound's head with MatchPrefixPattern, then (label 9) scans its remaining
        /// items with StartSegmentMatchTail. An empty compound fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = MatchPrefixPattern(exp.car, cframe, env, globals);
                RuleClosure4 caller = this;
                int label = 9;
                var state = new object[3];
                // The tail of the compound is saved here and resumed by case 9 once the head check
                // yields a frame.
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(caller, label, state));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the Atts segment search over the compound's items after the head, with the frame
        /// built so far.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentMatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchSegmentTail(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same widening scheme as MatchSegmentsFrom, but for Atts. Each split is tested with
        /// MatchTailElements, and later splits resume through label 8 from initialFrame, which
        /// lacks this call's Atts binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable possibleresult = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.Atts, ((Flowable)(segment))));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((possibleresult = this.MatchTailElements(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = possibleresult;
                    RuleClosure4 caller = this;
                    int label = 8;
                    var state = new object[5];
                    state[0] = exp;
                    state[1] = iseg;
                    state[2] = initialFrame;
                    state[3] = env;
                    state[4] = globals;
                    return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(caller, label, state));
                }
                else
                {
                    // Widen Atts by one element before the next attempt.
                    exp = exp.cdr;
                    
                    segment.setEnd(exp);
                }
            }
            // With exp at nil MatchTailElements returns theEmptyStream, so Atts cannot take every
            // item of the compound.
            return this.MatchTailElements(exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds ClassName to the element after Atts and keeps the frame only if ApplyMatchResult
        /// accepts it. Then (label 7) it binds the rest to ClassRest. BindMatchedExpression runs
        /// first so that the guard inside ApplyMatchResult can look up ClassName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = ApplyMatchResult(BindMatchedExpression(exp.car, cframe, env, globals), env, globals);
                RuleClosure4 caller = this;
                int label = 7;
                var state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(caller, label, state));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds ClassRest to the items after ClassName; no search is needed because the tail is
        /// unconstrained.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSingleTailMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindTailSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds ClassRest to everything from exp to the end, which may be empty, so this step
        /// always succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.ClassRest, ((Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        /// <summary>
        /// Filters a candidate frame with a guard. It evaluates SearchMatchFrame in env adjoined
        /// with the frame and keeps the frame when the guard is not FALSE. A singleton answer is
        /// decided at once. A stream of answers is flatmapped through label 6, which maps each
        /// non-FALSE answer to the same frame and drops FALSE ones, so one frame can come out
        /// several times. Example: guard TRUE returns the frame; guard FALSE returns
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A failed earlier step is passed straight through, so the guard is never evaluated
            // without a frame.
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable answer = null;
            // The cast assumes matchresult is a Frame, which holds here because
            // BindMatchedExpression returns one.
            answer = SearchMatchFrame(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
            if (answer == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                answer = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // A single answer is decided without building a stream; only multiple answers go
                // through the label 6 flatmap.
                if (answer.isSingletonStream())
                {
                    if (answer != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    {
                        answer = matchresult;
                    }
                    else
                    {
                        answer = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = answer;
                    RuleClosure4 caller = this;
                    int label = 6;
                    var state = new object[1];
                    state[0] = matchresult;
                    answer = stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(caller, label, state));
                }
            }
            return answer;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchMatchFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Guard for the ClassName binding: looks up StringP and applies it to a one-element
            // list holding ClassName's value, passing null as the call expression.
            return env.lookupVariable(TransformationSymbols.StringP).apply(env.lookupVariable(TransformationSymbols.ClassName).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // ClassName is bound unconditionally here; filtering is left to ApplyMatchResult.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.ClassName, ((Flowable)(exp))));
            return cframe;
        }
        /// <summary>
        /// Accepts either of two heads for the compound. CheckLiteralMarker's result is interleaved
        /// with a promise (label 5) that runs CheckEllipsisMarker on the same head and on the frame
        /// saved before either check. Both alternatives feed one stream, and the second is only
        /// computed when the stream reaches it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Saved so the label 5 alternative starts from the same frame as the first check
            // rather than from any frame it produced.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
            value = this.CheckLiteralMarker(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = value;
            RuleClosure4 caller = this;
            int label = 5;
            var state = new object[4];
            state[0] = exp;
            state[1] = initialFrame;
            state[2] = env;
            state[3] = globals;
            return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(caller, label, state));
        }
        /// <summary>
        /// Succeeds, returning the frame unchanged, when exp equals Class, or when exp is a typed
        /// expression whose inner expression equals Class. It binds nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEllipsisMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // && binds tighter than ||, so getExpression is only consulted when typedExpressionp()
            // is true.
            if (!(exp.equalp(TransformationSymbols.Class) || exp.typedExpressionp() && exp.getExpression().equalp(TransformationSymbols.Class)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same test as CheckEllipsisMarker but for Interface. Success returns the frame unchanged
        /// and binds nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLiteralMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp(TransformationSymbols.Interface) || exp.typedExpressionp() && exp.getExpression().equalp(TransformationSymbols.Interface)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Succeeds when WfeHelper.wfeFunctorCheckExpression accepts exp for the functor Imports.
        /// The non-null result is cast to Compound, and its cdr, the items after the head, is bound
        /// whole to BodyImport.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Imports)) != null)
            {
                return MatchFunctorTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindFunctorSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds BodyImport to every item after the functor, so any number of items, including
        /// none, matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.BodyImport, ((Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        /// <summary>
        /// Rule 2 expansion, run in env adjoined with the match frame. It first defines three
        /// variables in order, each forced with forceAllSolutions so the effect happens now.
        /// SharedFileNamespacesAndResxFullnames comes from Gethash on OriginalFileName and
        /// SharedFilesNamespacesAndResxFullnames. SharedFileOnlyNamespaces starts as an empty
        /// Segment. SharedResourcesAlias is either ExpandIfElseBody or an empty Segment. The third
        /// definition reads the first, and ExpandIfElseBody sets the second, so the order must
        /// stay.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandDefineForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Sexp)(env.defineVariable(TransformationSymbols.SharedFileNamespacesAndResxFullnames, env.lookupVariable(TransformationSymbols.Gethash).apply(env.lookupVariable(TransformationSymbols.OriginalFileName).crossCons(env.lookupVariable(TransformationSymbols.SharedFilesNamespacesAndResxFullnames).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(TransformationSymbols.SharedFileOnlyNamespaces, env.lookupVariable(TransformationSymbols.Segment).apply(((Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(TransformationSymbols.SharedResourcesAlias, env.lookupVariable(TransformationSymbols.NullP).apply(env.lookupVariable(TransformationSymbols.SharedFileNamespacesAndResxFullnames).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{env, globals})).getHead()
 == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
 ? ExpandIfElseBody(env, globals) : env.lookupVariable(TransformationSymbols.Segment).apply(((Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
            // Negates SegmentIncludesP(CurrentModuleName, SharedFilesUsingResources): condition is
            // TRUE only when the head of that result is FALSE. In that case the next statement
            // resets SharedResourcesAlias to an empty Segment; otherwise it just yields TRUE.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition;
            if (env.lookupVariable(TransformationSymbols.SegmentIncludesP).apply(env.lookupVariable(TransformationSymbols.CurrentModuleName).crossCons(env.lookupVariable(TransformationSymbols.SharedFilesUsingResources).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                condition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                condition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            ((condition.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.setVariable(TransformationSymbols.SharedResourcesAlias, env.lookupVariable(TransformationSymbols.Segment).apply(((Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))))).forceAllSolutions();
            // Result: Unit applied to UOne's items, then Imports(SharedResourcesAlias items
            // followed by BodyImport items), then GetCcPackages(ClassName, Segment(UEleven items,
            // ClassDecl, UTwo items), SharedFileOnlyNamespaces). crossAppend adds a segment's
            // items while crossCons adds one value, so matched segments reappear around the single
            // ClassDecl element. SharedFileOnlyNamespaces is read here after ExpandIfElseBody may
            // have changed it.
            return env.lookupVariable(TransformationSymbols.Unit).apply(env.lookupVariable(TransformationSymbols.UOne).crossAppend(env.lookupVariable(TransformationSymbols.Imports).apply(env.lookupVariable(TransformationSymbols.SharedResourcesAlias).crossAppend(env.lookupVariable(TransformationSymbols.BodyImport).crossAppend(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(env.lookupVariable(TransformationSymbols.GetCcPackages).apply(env.lookupVariable(TransformationSymbols.ClassName).crossCons(env.lookupVariable(TransformationSymbols.Segment).apply(env.lookupVariable(TransformationSymbols.UEleven).crossAppend(env.lookupVariable(TransformationSymbols.ClassDecl).crossCons(env.lookupVariable(TransformationSymbols.UTwo).crossAppend(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(TransformationSymbols.SharedFileOnlyNamespaces).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
        }
        /// <summary>
        /// Continuation (label 4) for the SharedResourcesAlias test in ExpandDefineForm, applied to
        /// each result of NullP(SharedFileNamespacesAndResxFullnames). A non-FALSE result is
        /// returned as is. A FALSE result falls through to
        /// AssignOp(SegmentLength(SharedFileNamespacesAndResxFullnames), ZeroInteger), whose
        /// results pass through ReduceConditionFalse (label 3). The test is thus NullP, or else
        /// AssignOp of the length with zero, and ExpandIfElseBody is used only when the head of the
        /// combined result is FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A symbolic value has no constant truth value, so it raises UnknownErrorException
            // rather than choosing a branch.
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = env.lookupVariable(TransformationSymbols.AssignOp).apply(env.lookupVariable(TransformationSymbols.SegmentLength).apply(env.lookupVariable(TransformationSymbols.SharedFileNamespacesAndResxFullnames).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Sexp)(KnownAtoms.ZeroInteger)).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
                RuleClosure4 caller = this;
                int label = 3;
                var state = new object[2];
                state[0] = env;
                state[1] = globals;
                return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(caller, label, state));
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// Second half of the test: constant results pass through unchanged, so FALSE stays FALSE
        /// and anything else is returned as is. Symbolic results raise UnknownErrorException.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// Builds SharedResourcesAlias from the Gethash result. It defines FirstAlias from the
        /// first entry via ExpandNestedLetBody, maps a new closure with id 3 over the remaining
        /// entries, and returns SegmentFlatten of one Segment holding the FirstAlias items, the
        /// mapped results and a final CcEndIf(). Example with entries (Epair p1 r1) and (Epair p2
        /// r2): the first gives CcIf(p1) and an Import, the second gives CcElseIf(p2) and an
        /// Import, then comes CcEndIf(). SharedFileOnlyNamespaces ends as (p1 p2).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandIfElseBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Sexp)(env.defineVariable(TransformationSymbols.FirstAlias, ExpandNestedLetBody(env, globals)))).forceAllSolutions();
            // The id 3 closure is built on this env, so each of its ExpandSetForm calls appends to
            // the SharedFileOnlyNamespaces value that ExpandTailSetBody set. FirstAlias must be
            // defined first for the first ProjectName to lead that list.
            return env.lookupVariable(TransformationSymbols.SegmentFlatten).apply(env.lookupVariable(TransformationSymbols.Segment).apply(env.lookupVariable(TransformationSymbols.FirstAlias).crossAppend(env.lookupVariable(TransformationSymbols.MapSegment).apply(new RuleClosure4(3, env, globals).crossCons(env.lookupVariable(TransformationSymbols.SegmentRest).apply(env.lookupVariable(TransformationSymbols.SharedFileNamespacesAndResxFullnames).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossAppend(env.lookupVariable(TransformationSymbols.CcEndIf).apply(((Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Rule 3 matcher: the argument list must hold exactly one element, which goes to
        /// MatchBodyFunctor. Both () and lists of two or more elements fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // exp.cdr is only read when exp is not nil, because || short-circuits.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return MatchBodyFunctor(exp.car, cframe, env, globals);
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The element must pass wfeFunctorCheckExpression for Epair. Its items after the head
            // go to BindTwoTerms.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Epair)) != null)
            {
                return BindTwoTerms(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly two items and binds the first to ProjectName and the second to
        /// ResxFullName. For example, items (p r) bind ProjectName=p and ResxFullName=r, while one
        /// or three items fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.ProjectName, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.ResxFullName, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 3 expansion for one later entry. It appends ProjectName to
        /// SharedFileOnlyNamespaces, forced at once with forceAllSolutions. It then returns
        /// Segment(CcElseIf(ProjectName), Import(StringAppend(SharedFilesResourcesQualification,
        /// AssignmentString, ResxFullName))), a two-item segment that MapSegment collects per
        /// entry.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSetForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.setVariable(TransformationSymbols.SharedFileOnlyNamespaces, env.lookupVariable(TransformationSymbols.Segment).apply(env.lookupVariable(TransformationSymbols.SharedFileOnlyNamespaces).crossAppend(env.lookupVariable(TransformationSymbols.ProjectName).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)).forceAllSolutions();
            return env.lookupVariable(TransformationSymbols.Segment).apply(env.lookupVariable(TransformationSymbols.CcElseIf).apply(env.lookupVariable(TransformationSymbols.ProjectName).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(TransformationSymbols.Import).apply(env.lookupVariable(TransformationSymbols.StringAppend).apply(env.lookupVariable(TransformationSymbols.SharedFilesResourcesQualification).crossCons(((Sexp)(KnownAtoms.AssignmentString)).crossCons(env.lookupVariable(TransformationSymbols.ResxFullName).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Handles the first entry of SharedFileNamespacesAndResxFullnames, taken as the head of
        /// SegmentFirst's result. If it matches MatchNestedBinding, the bindings are adjoined and
        /// ExpandTailSetBody builds the opening items. Otherwise an empty frame is adjoined and an
        /// empty Segment is returned, so FirstAlias contributes nothing and
        /// SharedFileOnlyNamespaces keeps its earlier value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandNestedLetBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = env.lookupVariable(TransformationSymbols.SegmentFirst).apply(env.lookupVariable(TransformationSymbols.SharedFileNamespacesAndResxFullnames).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable val = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((val = MatchNestedBinding(arg, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Only the head frame of the match is adjoined; the match yields at most one frame
                // here.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(val.getHead())));
                return ExpandTailSetBody(env, globals);
            }
            else
            {
                val = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(val.getHead())));
                return env.lookupVariable(TransformationSymbols.Segment).apply(((Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
        }
        /// <summary>
        /// Like ExpandSetForm but for the first entry. It replaces SharedFileOnlyNamespaces with
        /// Segment(ProjectName) instead of appending to it, and opens with CcIf instead of
        /// CcElseIf.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTailSetBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.setVariable(TransformationSymbols.SharedFileOnlyNamespaces, env.lookupVariable(TransformationSymbols.Segment).apply(env.lookupVariable(TransformationSymbols.ProjectName).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
            return env.lookupVariable(TransformationSymbols.Segment).apply(env.lookupVariable(TransformationSymbols.CcIf).apply(env.lookupVariable(TransformationSymbols.ProjectName).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(TransformationSymbols.Import).apply(env.lookupVariable(TransformationSymbols.StringAppend).apply(env.lookupVariable(TransformationSymbols.SharedFilesResourcesQualification).crossCons(((Sexp)(KnownAtoms.AssignmentString)).crossCons(env.lookupVariable(TransformationSymbols.ResxFullName).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Same shape test as MatchBodyFunctor: an Epair form whose items after the head go to
        /// BindTwoOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Epair)) != null)
            {
                return this.BindTwoOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same binding as BindTwoTerms: exactly two items, bound to ProjectName and then
        /// ResxFullName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.ProjectName, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.ResxFullName, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 1 matcher: binds ClassName to the first argument and InnerDeclarations to the
        /// second. It then requires exactly one more argument, which must satisfy
        /// MatchSingleTailPattern. Example: (n d ()) matches with nil as the third argument, while
        /// (n d) or (n d x y) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThreeElementForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.ClassName, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.InnerDeclarations, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // exp must now be a one-element list. Nil, meaning no third argument, fails, and so
            // does any longer list.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return MatchSingleTailPattern(exp.car, cframe, env, globals);
            }
        }
        /// <summary>
        /// The third argument may be Compound.nil (CheckNilTail) or an empty SegmentAtom
        /// (CheckNotEmptySegment through label 0, computed lazily). The two results are interleaved
        /// into one stream of frames, and neither check adds bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleTailPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Saved so the label 0 alternative runs on the frame from before the first check.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
            value = this.CheckNilTail(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = value;
            RuleClosure4 caller = this;
            int label = 0;
            var state = new object[4];
            state[0] = exp;
            state[1] = initialFrame;
            state[2] = env;
            state[3] = globals;
            return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(caller, label, state));
        }
        /// <summary>
        /// Succeeds only when exp is a SegmentAtom whose isEmpty() is true, returning the frame
        /// unchanged; any other value fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNotEmptySegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom && ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) (exp)).isEmpty()))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Succeeds only when exp is the Compound.nil reference itself; any other value, including
        /// other empty lists, fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Rule 1 expansion: Package applied to GetNamespace(ClassName), followed by the items of
        /// InnerDeclarations added with crossAppend.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandListForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(TransformationSymbols.Package).apply(env.lookupVariable(TransformationSymbols.GetNamespace).apply(env.lookupVariable(TransformationSymbols.ClassName).crossCons(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(TransformationSymbols.InnerDeclarations).crossAppend(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Rule 0 matcher: exactly three arguments. The first two bind ClassName and
        /// InnerDeclarations. The third must be a SegmentAtom whose segmentValue() has exactly one
        /// element, which BindSegmentList binds to UniquePackage. Example: a third argument holding
        /// the segment (pkg) binds UniquePackage=pkg. A non-segment third argument, or a segment of
        /// zero or two elements, fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLetForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.ClassName, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.InnerDeclarations, ((Flowable)(exp.car))));
                exp = exp.cdr;
                if (exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
                {
                    // A failed inner match is detected by reference to theEmptyStream; on success
                    // the returned value is cast back to Frame.
                    if ((value = this.BindSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) (exp.car)).segmentValue(), cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        return KStream.theEmptyStream;
                    }
                    else
                        cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (value));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The negated condition accepts only one-element lists: nil fails, and so does any
            // list whose cdr is not nil.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.UniquePackage, ((Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 0 expansion: Package applied to UniquePackage, followed by the items of
        /// InnerDeclarations.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRestForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(TransformationSymbols.Package).apply(env.lookupVariable(TransformationSymbols.UniquePackage).crossCons(env.lookupVariable(TransformationSymbols.InnerDeclarations).crossAppend(((Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Dispatch for every continuation created in this class. Flatmap callbacks
        /// (GenericInternalFunction) receive the current stream element as arg. Promise labels 14,
        /// 12, 8, 5 and 0 ignore arg and rerun a matcher from the saved state. Each case casts
        /// state entries in the order its creator stored them, so a label number and its state
        /// layout must change together.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch(label)
            {
                // Rule 2 with CallXOperator: adjoins the head frame of arg to the closure's env
                // and expands. The environment passes through the static
                // InternalFunction.addjoinresult, which is written and read in consecutive
                // statements.
                case 15:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead())));
                result = this.ExpandDefineForm(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
                break;
                // Restarts the UOne search one element past the last success, from the frame saved
                // before UOne was bound.
                case 14:
                result = this.MatchSegmentsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[4])));
                break;
                // arg is a frame from MatchFunctorPattern; the UEleven search continues on the
                // saved tail.
                case 13:
                result = this.StartSegmentMatchWithFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
                break;
                // Restarts the UEleven search one element further on, from the saved frame without
                // UEleven.
                case 12:
                result = this.MatchSegmentsWithFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[4])));
                break;
                // arg is a frame after the ClassDecl element matched; the saved tail is bound to
                // UTwo.
                case 11:
                result = this.StartSingleSegmentMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
                break;
                // arg is the frame holding ClassDecl; the same element saved in state[0] is now
                // checked structurally.
                case 10:
                result = this.MatchSexpPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
                break;
                // arg is a frame after the head matched Interface or Class; the compound's saved
                // tail goes to the Atts search.
                case 9:
                result = this.StartSegmentMatchTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
                break;
                // Restarts the Atts search one element further on, from the saved frame without
                // Atts.
                case 8:
                result = this.MatchSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[4])));
                break;
                // arg is a frame that passed the ClassName guard; the saved tail is bound to
                // ClassRest.
                case 7:
                result = this.StartSingleTailMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
                break;
                // Per-answer filter for ApplyMatchResult: a non-FALSE guard answer yields the
                // saved frame, and FALSE returns theEmptyStream at once.
                case 6:
                if (!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                {
                    result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (state[0]));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                break;
                // Second alternative for the compound head, run on the same element and frame as
                // CheckLiteralMarker.
                case 5:
                result = this.CheckEllipsisMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3])));
                break;
                // Continues the SharedResourcesAlias test with one NullP result.
                case 4:
                result = this.ReduceConditionTrue(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1])));
                break;
                // Passes one AssignOp result through the constant check.
                case 3:
                result = this.ReduceConditionFalse(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[1])));
                break;
                // Rule 3 with CallXOperator: adjoins each frame and expands with ExpandSetForm.
                case 2:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead())));
                result = this.ExpandSetForm(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
                break;
                // Rule 1 with CallXOperator: adjoins each frame and expands with ExpandListForm.
                case 1:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead())));
                result = this.ExpandListForm(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
                break;
                // Second alternative for rule 1's third argument, run on the same value and frame
                // as CheckNilTail.
                case 0:
                result = this.CheckNotEmptySegment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3])));
                break;
            }
            return result;
        }

        /// <summary>
        /// Selects the rule in apply (0 to 4). It is set by the constructor and carried over by
        /// getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env goes to the base ClosureAtom and only cid is kept; globals is not stored, and
        /// getcopy passes null for it.
        /// </summary>
        public RuleClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Runs the rule chosen by closureid. It matches args and, on success, evaluates the rule's
        /// expansion in this.env adjoined with a frame. For ids 1, 2 and 3, when exp is
        /// CallXOperator every frame in the match stream is expanded through flatmap (labels 1, 15
        /// and 2). Otherwise only the head frame is expanded directly. Ids 0 and 4 always use the
        /// head frame and do not look at exp on success.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable answer = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchResult = null;
            switch(this.closureid)
            {
                case 3:
                matchResult = this.MatchSingleBody(args, this.env, globals);
                if (matchResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // exp is compared by reference with TransformationSymbols.CallXOperator.
                    if (exp != TransformationSymbols.CallXOperator)
                    {
                        answer = this.ExpandSetForm(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (matchResult.getHead()))), globals);
                    }
                    else
                    {
                        answer = matchResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{globals}));
                    }
                }
                break;
                case 4:
                matchResult = this.CheckTwoElementForm(args, this.env, globals);
                if (matchResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    answer = this.ReturnFalse(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (matchResult.getHead()))), globals);
                }
                break;
                case 2:
                matchResult = this.StartSegmentMatch(args, this.env, globals);
                if (matchResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if (exp != TransformationSymbols.CallXOperator)
                    {
                        answer = this.ExpandDefineForm(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (matchResult.getHead()))), globals);
                    }
                    else
                    {
                        answer = matchResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[]{globals}));
                    }
                }
                break;
                case 1:
                matchResult = this.MatchThreeElementForm(args, this.env, globals);
                if (matchResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if (exp != TransformationSymbols.CallXOperator)
                    {
                        answer = this.ExpandListForm(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (matchResult.getHead()))), globals);
                    }
                    else
                    {
                        answer = matchResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{globals}));
                    }
                }
                break;
                case 0:
                matchResult = this.MatchLetForm(args, this.env, globals);
                if (matchResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    answer = this.ExpandRestForm(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (matchResult.getHead()))), globals);
                }
                break;
            }
            // No match: with CallXOperator the result is theEmptyStream. Otherwise a SymbolAtom
            // exp is returned unchanged, and any other exp raises OutOfTheLanguageException.
            // Example: a three-argument call to id 4 with exp a symbol s returns s.
            if (matchResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == TransformationSymbols.CallXOperator)
                {
                    answer = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        answer = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return answer;
        }

        /// <summary>
        /// Returns a new instance with the same closureid, bound to the given environment instead
        /// of this one's.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new RuleClosure4(this.closureid, env,null);
        }
    }
}
