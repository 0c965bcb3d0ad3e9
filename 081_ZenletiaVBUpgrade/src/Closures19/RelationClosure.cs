/*
 * Implements four related closures. Each takes a format string containing a marker, '%' followed
 * by 5, 4, 3 or 2 (for closureid 3, 2, 1 and 0), plus exactly that many further arguments. The
 * last argument replaces the marker, and the resulting string and the other arguments go to the
 * function bound to SetParamOnEwi. apply runs a pattern match that turns the arguments into a lazy
 * stream of binding frames: Slot0 is the text before the marker, Slot1 the text after it, and
 * Param1..ParamN the arguments. It then composes the call from a frame adjoined to the closure's
 * environment. Lazy steps are GenericInternalFunction and GenericPromise objects whose label and
 * state array come back into call, which dispatches to the matching method. The four method chains
 * share one shape and differ only in the digit, the arity and which parameters are forwarded.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures19
{
    [Serializable()]
    public class RelationClosure : ClosureAtom
    {
        /// <summary>
        /// Stores the variant selector and hands the environment to the base closure; globals is
        /// not read here, which is why getcopy can pass null for it.
        /// </summary>
        public RelationClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Runs the chosen variant's matcher on args and, when frames come back, composes the call.
        /// When exp is the CallxOperator symbol every match frame is composed through flatmap,
        /// giving a stream of results; for any other exp only the first frame (getHead) is used.
        /// With closureid 3 and args ("x%5y" "A" "B" "C" "D" "E"), the frame binds Slot0 to "x",
        /// Slot1 to "y" and Param1..Param5 to "A".."E", so SetParamOnEwi receives ("xEy" "A" "B"
        /// "C" "D").
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result_apply = null;
            // Every failing matcher step returns the KStream.theEmptyStream sentinel, so both
            // checks in this method compare against it rather than testing for emptiness some
            // other way.
            Flowable args_forced = null;
            switch (closureid)
            {
                // Variant 3 looks for "%5" and needs five trailing arguments; labels 10 and 9
                // drive the match and label 11 composes each frame.
                case 3:
            args_forced = EvaluateGoals(args, env, globals);
            if (args_forced != KStream.theEmptyStream)
            {
                if (!(ReferenceEquals(exp, Symbols.CallxOperator)))
                {
                    // adjoin extends the closure's environment with the first frame so
                    // ComposeFirstQuery can look up Slot0, Slot1 and Param1..Param5 by name.
                    result_apply = ComposeFirstQuery(env.adjoin((Frame) args_forced.getHead()), globals);
                }
                else
                {
                    // Label 11 in call repeats the adjoin-and-compose step for each frame of the
                    // stream.
                    result_apply = args_forced.flatmap(new GenericInternalFunction(this, 11, new object[]{globals}));
                }
            }
                    break;
                // Variant 2 looks for "%4" and needs four trailing arguments; labels 7, 6 and 8
                // play the roles of 10, 9 and 11.
                case 2:
            args_forced = EvaluateConjunction(args, env, globals);
            if (args_forced != KStream.theEmptyStream)
            {
                if (!(ReferenceEquals(exp, Symbols.CallxOperator)))
                {
                    result_apply = ComposeSecondQuery(env.adjoin((Frame) args_forced.getHead()), globals);
                }
                else
                {
                    result_apply = args_forced.flatmap(new GenericInternalFunction(this, 8, new object[]{globals}));
                }
            }
                    break;
                // Variant 1 looks for "%3" and needs three trailing arguments; labels 4, 3 and 5
                // are its steps.
                case 1:
            args_forced = EvaluateTriple(args, env, globals);
            if (args_forced != KStream.theEmptyStream)
            {
                if (!(ReferenceEquals(exp, Symbols.CallxOperator)))
                {
                    result_apply = ComposeThirdQuery(env.adjoin((Frame) args_forced.getHead()), globals);
                }
                else
                {
                    result_apply = args_forced.flatmap(new GenericInternalFunction(this, 5, new object[]{globals}));
                }
            }
                    break;
                // Variant 0 looks for "%2" and needs two trailing arguments; labels 1, 0 and 2 are
                // its steps.
                case 0:
            args_forced = EvaluatePair(args, env, globals);
            if (args_forced != KStream.theEmptyStream)
            {
                if (!(ReferenceEquals(exp, Symbols.CallxOperator)))
                {
                    result_apply = ComposeFourthQuery(env.adjoin((Frame) args_forced.getHead()), globals);
                }
                else
                {
                    result_apply = args_forced.flatmap(new GenericInternalFunction(this, 2, new object[]{globals}));
                }
            }
                    break;
                }
            // No frame comes out when the first argument is not a string, has no marker, or is
            // followed by the wrong count of arguments. In that case a symbol exp is returned
            // unchanged and any other non-Callx exp raises OutOfTheLanguageException.
            if (ReferenceEquals(args_forced, KStream.theEmptyStream))
            {
                if (ReferenceEquals(exp, Symbols.CallxOperator))
                {
                    result_apply = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        result_apply = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result_apply;
        }
        
        /// <summary>
        /// Starts variant 3's matcher from an empty PairFrame: the first argument is scanned for
        /// "%5", and each frame found is passed by label 10, with the remaining arguments, to
        /// BindFiveTerms. Empty args give the empty stream before any scan.
        /// </summary>
        public Flowable EvaluateGoals(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            return EvaluateText(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals}));
        }
        
        /// <summary>
        /// Accepts exactly five remaining arguments and binds them in order to Param1..Param5 on
        /// top of the scan frame. Any other count drops the frame, so ("a%5" 1 2 3 4) produces
        /// nothing. The arguments are bound as they stand in exp.
        /// </summary>
        public Flowable BindFiveTerms(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() != 5)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.Param1, (Flowable) exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(Symbols.Param2, (Flowable) exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(Symbols.Param3, (Flowable) exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(Symbols.Param4, (Flowable) exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(Symbols.Param5, (Flowable) exp.car));
            return cframe;
        }
        
        /// <summary>
        /// Only a StringAtom can match: its characters become a list for the segment scan, and any
        /// other first argument yields the empty stream.
        /// </summary>
        public Flowable EvaluateText(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return EvaluateCharList(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Passing the list as both position and segment start makes Slot0 begin at the string's
        /// first character.
        /// </summary>
        public Flowable EvaluateCharList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Walks the character list looking for where "%5" begins. Slot0 is a SegmentAtom from iseg
        /// to the current position, and setEnd moves its end forward each step, so at a match it
        /// covers exactly the text before '%'. A match is interleaved with a label 9 promise that
        /// restarts the scan one character later, lazily yielding later occurrences: "a%5b%5c"
        /// gives Slot0/Slot1 as "a"/"b%5c", then "a%5b"/"c".
        /// </summary>
        public Flowable EvaluateSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // startFrame is the frame without this call's Slot0 binding, so a resumed scan binds
            // its own fresh segment instead of stacking on this one.
            Frame startFrame = cframe;
            Flowable matches = null;
            // The segment is mutated in place through setEnd while bound in cframe; a resumed scan
            // builds a new one, so a frame already returned keeps its segment end.
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.Slot0, (Flowable) segment));
            while (!ReferenceEquals(exp, Compound.nil))
            {
                matches = SkipHeadTokens(exp, cframe, env, globals);
                if (!ReferenceEquals(matches, KStream.theEmptyStream))
                {
                    return matches.interleave(new GenericPromise(this, 9, new object[]{exp, iseg, startFrame, env, globals}));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Here exp is nil, so SkipHeadTokens fails its first check and a string without the
            // marker yields the empty stream.
            return SkipHeadTokens(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches only when exp starts with '%' immediately followed by '5'. A different
        /// character, or reaching the end right after '%', gives the empty stream; on a match the
        /// scan resumes past both characters.
        /// </summary>
        public Flowable SkipHeadTokens(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil) || !exp.car.equalp((Sexp) Literals.PercentChar))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (ReferenceEquals(exp, Compound.nil) || !exp.car.equalp((Sexp) Literals.Digit5Char))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Slot1 to the segment from the character after the marker to the end of the list,
        /// e.g. "ab" for "x%5ab", and returns the extended frame as the match.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.Slot1, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
        }
        
        /// <summary>
        /// Builds variant 3's call from names in env, which must have been adjoined with a frame
        /// from BindFiveTerms. The Slot0 and Slot1 segments, appended onto nil to form lists, go
        /// through the StringSymbol function. StringAppend then joins prefix, Param5 and suffix so
        /// Param5 takes the marker's place. SetParamOnEwi is applied to that string followed by
        /// Param1..Param4.
        /// </summary>
        public Flowable ComposeFirstQuery(Environment env, Globals globals)
        {
            Flowable prefix = env.lookupVariable(Symbols.StringSymbol).apply(env.lookupVariable(Symbols.Slot0).crossAppend((Flowable) Compound.nil), null, globals);
            Flowable suffix = env.lookupVariable(Symbols.StringSymbol).apply(env.lookupVariable(Symbols.Slot1).crossAppend((Flowable) Compound.nil), null, globals);
            // crossCons builds the argument list from its tail, giving (prefix Param5 suffix) in
            // that order.
            Flowable message = env.lookupVariable(Symbols.StringAppend).apply(prefix.crossCons(env.lookupVariable(Symbols.Param5).crossCons(suffix.crossCons((Flowable) Compound.nil))), null, globals);
            var parameters = env.lookupVariable(Symbols.Param1).crossCons(env.lookupVariable(Symbols.Param2).crossCons(env.lookupVariable(Symbols.Param3).crossCons(env.lookupVariable(Symbols.Param4).crossCons((Flowable) Compound.nil))));
            return env.lookupVariable(Symbols.SetParamOnEwi).apply(message.crossCons(parameters), null, globals);
        }
        
        /// <summary>
        /// Variant 2 counterpart of EvaluateGoals: scans the first argument for "%4" and hands each
        /// frame by label 7 to BindFourTerms with the remaining arguments.
        /// </summary>
        public Flowable EvaluateConjunction(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            return EvaluateTextTerm(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
        }
        
        /// <summary>
        /// Requires exactly four remaining arguments, bound in order to Param1..Param4; any other
        /// count returns the empty stream and the frame is dropped.
        /// </summary>
        public Flowable BindFourTerms(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() != 4)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.Param1, (Flowable) exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(Symbols.Param2, (Flowable) exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(Symbols.Param3, (Flowable) exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(Symbols.Param4, (Flowable) exp.car));
            return cframe;
        }
        
        /// <summary>
        /// Only a string first argument can match "%4"; anything else yields the empty stream.
        /// </summary>
        public Flowable EvaluateTextTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return EvaluateCharTerms(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable EvaluateCharTerms(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateTermSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same scan as EvaluateSegments, with SkipLeadingPair testing for "%4" and a label 6
        /// promise resuming one character after each match.
        /// </summary>
        public Flowable EvaluateTermSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable matches = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.Slot0, (Flowable) segment));
            while (!ReferenceEquals(exp, Compound.nil))
            {
                matches = SkipLeadingPair(exp, cframe, env, globals);
                if (!ReferenceEquals(matches, KStream.theEmptyStream))
                {
                    return matches.interleave(new GenericPromise(this, 6, new object[]{exp, iseg, startFrame, env, globals}));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return SkipLeadingPair(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches '%' immediately followed by '4'; any other character or end of list gives the
        /// empty stream.
        /// </summary>
        public Flowable SkipLeadingPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil) || !exp.car.equalp((Sexp) Literals.PercentChar))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (ReferenceEquals(exp, Compound.nil) || !exp.car.equalp((Sexp) Literals.Digit4Char))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            return BindRestTerms(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Slot1 is the text after "%4" up to the end of the list.
        /// </summary>
        public Flowable BindRestTerms(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.Slot1, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
        }
        
        /// <summary>
        /// Variant 2's call: Param4 replaces the marker, and SetParamOnEwi receives the new string
        /// followed by Param1..Param3.
        /// </summary>
        public Flowable ComposeSecondQuery(Environment env, Globals globals)
        {
            Flowable prefix = env.lookupVariable(Symbols.StringSymbol).apply(env.lookupVariable(Symbols.Slot0).crossAppend((Flowable) Compound.nil), null, globals);
            Flowable suffix = env.lookupVariable(Symbols.StringSymbol).apply(env.lookupVariable(Symbols.Slot1).crossAppend((Flowable) Compound.nil), null, globals);
            Flowable message = env.lookupVariable(Symbols.StringAppend).apply(prefix.crossCons(env.lookupVariable(Symbols.Param4).crossCons(suffix.crossCons((Flowable) Compound.nil))), null, globals);
            var parameters = env.lookupVariable(Symbols.Param1).crossCons(env.lookupVariable(Symbols.Param2).crossCons(env.lookupVariable(Symbols.Param3).crossCons((Flowable) Compound.nil)));
            return env.lookupVariable(Symbols.SetParamOnEwi).apply(message.crossCons(parameters), null, globals);
        }
        
        /// <summary>
        /// Variant 1 entry: scans the first argument for "%3" and hands each frame by label 4 to
        /// BindThreeTerms; empty args give the empty stream.
        /// </summary>
        public Flowable EvaluateTriple(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            return EvaluateTextThree(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
        }
        
        /// <summary>
        /// Requires exactly three remaining arguments, bound to Param1..Param3; other counts drop
        /// the frame.
        /// </summary>
        public Flowable BindThreeTerms(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() != 3)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.Param1, (Flowable) exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(Symbols.Param2, (Flowable) exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(Symbols.Param3, (Flowable) exp.car));
            return cframe;
        }
        
        /// <summary>
        /// Only a string first argument can match "%3".
        /// </summary>
        public Flowable EvaluateTextThree(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return EvaluateCharThree(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable EvaluateCharThree(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateSegmentsThree(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same scan shape as EvaluateSegments, testing for "%3" with a label 3 promise for later
        /// occurrences.
        /// </summary>
        public Flowable EvaluateSegmentsThree(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable matches = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.Slot0, (Flowable) segment));
            while (!ReferenceEquals(exp, Compound.nil))
            {
                matches = SkipPrefixTokens(exp, cframe, env, globals);
                if (!ReferenceEquals(matches, KStream.theEmptyStream))
                {
                    return matches.interleave(new GenericPromise(this, 3, new object[]{exp, iseg, startFrame, env, globals}));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return SkipPrefixTokens(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches '%' immediately followed by '3'.
        /// </summary>
        public Flowable SkipPrefixTokens(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil) || !exp.car.equalp((Sexp) Literals.PercentChar))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (ReferenceEquals(exp, Compound.nil) || !exp.car.equalp((Sexp) Literals.Digit3Char))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            return BindRestThree(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Slot1 is the text after "%3" up to the end of the list.
        /// </summary>
        public Flowable BindRestThree(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.Slot1, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
        }
        
        /// <summary>
        /// Variant 1's call: Param3 replaces the marker, and SetParamOnEwi receives the new string
        /// followed by Param1 and Param2.
        /// </summary>
        public Flowable ComposeThirdQuery(Environment env, Globals globals)
        {
            Flowable prefix = env.lookupVariable(Symbols.StringSymbol).apply(env.lookupVariable(Symbols.Slot0).crossAppend((Flowable) Compound.nil), null, globals);
            Flowable suffix = env.lookupVariable(Symbols.StringSymbol).apply(env.lookupVariable(Symbols.Slot1).crossAppend((Flowable) Compound.nil), null, globals);
            Flowable message = env.lookupVariable(Symbols.StringAppend).apply(prefix.crossCons(env.lookupVariable(Symbols.Param3).crossCons(suffix.crossCons((Flowable) Compound.nil))), null, globals);
            var parameters = env.lookupVariable(Symbols.Param1).crossCons(env.lookupVariable(Symbols.Param2).crossCons((Flowable) Compound.nil));
            return env.lookupVariable(Symbols.SetParamOnEwi).apply(message.crossCons(parameters), null, globals);
        }
        
        /// <summary>
        /// Variant 0 entry: scans the first argument for "%2" and hands each frame by label 1 to
        /// BindTwoTerms; empty args give the empty stream.
        /// </summary>
        public Flowable EvaluatePair(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            return EvaluateTextPair(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
        }
        
        /// <summary>
        /// Requires exactly two remaining arguments: ("a%2b" "X" "Y") binds Param1 to "X" and
        /// Param2 to "Y", while one or three arguments drop the frame.
        /// </summary>
        public Flowable BindTwoTerms(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.Param1, (Flowable) exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(Symbols.Param2, (Flowable) exp.car));
            return cframe;
        }
        
        /// <summary>
        /// Only a string first argument can match "%2".
        /// </summary>
        public Flowable EvaluateTextPair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return EvaluateCharPair(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable EvaluateCharPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluatePairSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same scan shape as EvaluateSegments, testing for "%2" with a label 0 promise for later
        /// occurrences.
        /// </summary>
        public Flowable EvaluatePairSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable matches = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.Slot0, (Flowable) segment));
            while (!ReferenceEquals(exp, Compound.nil))
            {
                matches = SkipPairPrefix(exp, cframe, env, globals);
                if (!ReferenceEquals(matches, KStream.theEmptyStream))
                {
                    return matches.interleave(new GenericPromise(this, 0, new object[]{exp, iseg, startFrame, env, globals}));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return SkipPairPrefix(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches '%' immediately followed by '2'.
        /// </summary>
        public Flowable SkipPairPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil) || !exp.car.equalp((Sexp) Literals.PercentChar))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (ReferenceEquals(exp, Compound.nil) || !exp.car.equalp((Sexp) Literals.Digit2Char))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            return BindRestPair(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Slot1 is the text after "%2" up to the end of the list.
        /// </summary>
        public Flowable BindRestPair(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.Slot1, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
        }
        
        /// <summary>
        /// Variant 0's call: Param2 replaces the marker, so ("a%2b" "X" "Y") becomes SetParamOnEwi
        /// applied to ("aYb" "X").
        /// </summary>
        public Flowable ComposeFourthQuery(Environment env, Globals globals)
        {
            Flowable prefix = env.lookupVariable(Symbols.StringSymbol).apply(env.lookupVariable(Symbols.Slot0).crossAppend((Flowable) Compound.nil), null, globals);
            Flowable suffix = env.lookupVariable(Symbols.StringSymbol).apply(env.lookupVariable(Symbols.Slot1).crossAppend((Flowable) Compound.nil), null, globals);
            Flowable message = env.lookupVariable(Symbols.StringAppend).apply(prefix.crossCons(env.lookupVariable(Symbols.Param2).crossCons(suffix.crossCons((Flowable) Compound.nil))), null, globals);
            var parameters = env.lookupVariable(Symbols.Param1).crossCons((Flowable) Compound.nil);
            return env.lookupVariable(Symbols.SetParamOnEwi).apply(message.crossCons(parameters), null, globals);
        }
        
        ///int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            // Resumes a step created with this closure as owner; the label picks the step. Compose
            // labels 11, 8, 5 and 2 hold {globals} and take the frame as arg.getHead(). Bind
            // labels 10, 7, 4 and 1 hold {remaining args, env, globals} and take arg itself as the
            // frame. Scan labels 9, 6, 3 and 0 hold {match position, segment start, frame before
            // Slot0, env, globals}.
            Flowable exp = null;
                switch (label)
                {
                case 11:
                    // The adjoined environment is written to the static field
                    // InternalFunction.addjoinresult and then read back, so that field ends up
                    // holding the environment built by the latest compose step.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    exp = ComposeFirstQuery(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 10:
                    // arg is a frame produced by the "%5" scan; state[0] is the argument list
                    // after the format string.
                    exp = BindFiveTerms((Compound) state[0], (Frame) (Sexp)arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 9:
                    // Resumes the "%5" scan at the character after the stored match position,
                    // keeping the original segment start and the frame without Slot0.
                    exp = EvaluateSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 8:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    exp = ComposeSecondQuery(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 7:
                    // Binds four arguments onto a frame from the "%4" scan.
                    exp = BindFourTerms((Compound) state[0], (Frame) (Sexp)arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 6:
                    // Resumes the "%4" scan one character past the previous match.
                    exp = EvaluateTermSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 5:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    exp = ComposeThirdQuery(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 4:
                    // Binds three arguments onto a frame from the "%3" scan.
                    exp = BindThreeTerms((Compound) state[0], (Frame) (Sexp)arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 3:
                    // Resumes the "%3" scan one character past the previous match.
                    exp = EvaluateSegmentsThree(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 2:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    exp = ComposeFourthQuery(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 1:
                    // Binds two arguments onto a frame from the "%2" scan.
                    exp = BindTwoTerms((Compound) state[0], (Frame) (Sexp)arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 0:
                    // Resumes the "%2" scan one character past the previous match.
                    exp = EvaluatePairSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                }
            return exp;
        }
        
        /// <summary>
        /// Makes a closure of the same variant bound to another environment; null globals is passed
        /// because the constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new RelationClosure(closureid, env, null);
        }
        
        /// <summary>
        /// Selects the variant in apply: 3 is "%5" with five arguments, 2 is "%4" with four, 1 is
        /// "%3" with three, 0 is "%2" with two.
        /// </summary>
        public int closureid = 0;
    }
}
