/*
 * Implements several rule-language closures in one class. The closureid chosen at construction
 * picks which of five bodies apply runs. Each body first pattern-matches its argument list into a
 * binding frame, then evaluates a result in the closure environment extended by that frame.
 * Matching is written as chains of small methods that return either a Frame for a match or
 * KStream.theEmptyStream for no match. Where further matches are possible, the chain hands the
 * remaining work to GenericInternalFunction or GenericPromise objects, which save their arguments
 * in an object array and call back into call with a numeric label. Body 3 builds a closure with id
 * 4 and maps it over its parameters, so the bodies also cooperate at run time.
 */
namespace Zenletia.VBUpgrade.Rules {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.exceptions;
    
    
    /// <summary>
    /// Closure whose behaviour is fixed by closureid; the environment it runs in is the env held by
    /// ClosureAtom, and getcopy rebinds it.
    /// </summary>
    [System.Serializable()]
    public class FlowClosure : ClosureAtom {
        
        /// <summary>
        /// Matches an argument list holding exactly one element and passes that element on with a
        /// fresh empty frame. The test is true only for a one-element list: () fails on the nil
        /// check and (a b) fails because its cdr is not nil, and both yield the empty stream.
        /// </summary>
        public Flowable EvaluateFirstExpression(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return EvaluateChecked(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// wfeCheckExpression returns null for an expression it rejects, in which case nothing
        /// matches; otherwise its result is treated as a list and matched head first.
        /// </summary>
        public Flowable EvaluateChecked(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return EvaluateSequence(((Compound)(exp)), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the head of a non-empty list against the operator symbols, then, for every frame
        /// that produces, binds the tail through label 4 of call (StartSegment). An empty list
        /// gives no match.
        /// </summary>
        public Flowable EvaluateSequence(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Flowable matchstate6751 = EvaluateInterleaved(exp.car, cframe, env, globals);
                return matchstate6751.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds Params to a segment covering the whole list passed in, here the operands that
        /// follow the leading operator.
        /// </summary>
        public Flowable StartSegment(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return BindSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // A SegmentAtom ending at nil spans every element from exp onward, so for the tail (p
            // q) Params covers both p and q.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Rules.CommonSymbols.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Produces matches for AmpAnd at once and defers the AmpOr test: the GenericPromise with
        /// label 3 runs MatchPrimarySymbol on the same expression and on the frame as it was on
        /// entry, and interleave merges its results with the first stream.
        /// </summary>
        public Flowable EvaluateInterleaved(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Frame matchstate6745 = cframe;
            Flowable matchstate6746 = null;
            matchstate6746 = MatchAlternateSymbol(exp, cframe, env, globals);
            return matchstate6746.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] {
                        exp,
                        matchstate6745,
                        env,
                        globals}));
        }
        
        /// <summary>
        /// Succeeds, returning the frame unchanged, when exp is the AmpOr symbol itself or a typed
        /// expression whose inner expression is AmpOr; anything else yields the empty stream.
        /// </summary>
        public Flowable MatchPrimarySymbol(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (!(exp.equalp(Zenletia.VBUpgrade.Rules.CommonSymbols.AmpOr) || exp.typedExpressionp() && exp.getExpression().equalp(Zenletia.VBUpgrade.Rules.CommonSymbols.AmpOr))) {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }
        
        /// <summary>
        /// Same test as MatchPrimarySymbol but for AmpAnd; this is the branch EvaluateInterleaved
        /// evaluates immediately.
        /// </summary>
        public Flowable MatchAlternateSymbol(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (!(exp.equalp(Zenletia.VBUpgrade.Rules.CommonSymbols.AmpAnd) || exp.typedExpressionp() && exp.getExpression().equalp(Zenletia.VBUpgrade.Rules.CommonSymbols.AmpAnd))) {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }
        
        /// <summary>
        /// Entry point used both directly from apply and from label 5 of call, after the matched
        /// frame has been adjoined to the environment.
        /// </summary>
        public Flowable ExpandEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return ProcessBindings(env, globals);
        }
        
        public Flowable ProcessBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // Maps a closure with id 4 over the Params binding through MapSegment, so each
            // parameter x becomes GetExceptionalDesigntimeEnumName applied to (x). SegmentUnique
            // is then applied to that mapped result, and the head of its stream is the segment
            // examined below.
            Sexp segment = env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.SegmentUnique).apply(env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.MapSegment).apply(new FlowClosure(4, env, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.Params).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
            Flowable matchstate6764 = null;
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The segment must hold exactly one element, and that element must be a string atom; a
            // two-element segment or a non-string element fails here, and the method returns nil
            // instead.
            if (!((matchstate6764 = EvaluateSegment(segment, cframe, env, globals)) == KStream.theEmptyStream)) {
                // Only the first frame of the match stream is used.
                env = env.adjoin(((Frame)(matchstate6764.getHead())));
                // EnumName holds the string's characters as a segment, so crossAppend splices them
                // one by one into the argument list given to String.
                return env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.String).apply(env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.EnumName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else {
                matchstate6764 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        
        /// <summary>
        /// Accepts only a SegmentAtom and continues with the list of elements it covers.
        /// </summary>
        public Flowable EvaluateSegment(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return EvaluateSegmentHead(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same one-element test as EvaluateFirstExpression, applied to the segment's elements.
        /// </summary>
        public Flowable EvaluateSegmentHead(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return EvaluateStringHead(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A string atom is broken into its character list, so that EnumName is bound to characters
        /// rather than to the string atom.
        /// </summary>
        public Flowable EvaluateStringHead(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
                return EvaluateCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateCharList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return BindCharList(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindCharList(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // Binds EnumName to every character of the string: the segment starts at exp and ends
            // at nil.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Rules.CommonSymbols.EnumName, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Body of closure id 4: binds X to the single argument, so (p) binds X to p; any other
        /// argument count gives no match.
        /// </summary>
        public Flowable BindHead(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Frame res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                res = res.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Rules.CommonSymbols.X, exp.car));
                return res;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ApplyHeadList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // Result of closure id 4: GetExceptionalDesigntimeEnumName, looked up in the
            // environment, applied to the list (X).
            return env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.GetExceptionalDesigntimeEnumName).apply(env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Body of closure id 2: the sole argument must be a call whose functor is AmpId.
        /// </summary>
        public Flowable EvaluateCallHead(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return EvaluateFunctorCall(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateFunctorCall(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // wfeFunctorCheckExpression returns null unless exp passes its check for the AmpId
            // functor; on success the call's arguments, its cdr, are matched.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Rules.CommonSymbols.AmpId)) != null) {
                return EvaluateArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The call must have exactly one argument.
        /// </summary>
        public Flowable EvaluateArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return EvaluateStringArgument(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// That argument must be a string atom, whose characters are then split on the marker
        /// below.
        /// </summary>
        public Flowable EvaluateStringArgument(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
                return EvaluateCharArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the split with an empty prefix: the segment start iseg and the current position
        /// exp are both the first character.
        /// </summary>
        public Flowable EvaluateCharArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return EvaluateCharSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Searches for a split point. EnumName is bound to the characters from iseg up to exp, and
        /// the match succeeds where exp starts with the marker AtomConstants.m69110 and no later
        /// character is that marker. For the characters a, marker, b, marker, c, position 1 fails
        /// because a marker follows it, while position 3 succeeds and EnumName covers a, marker, b.
        /// </summary>
        public Flowable EvaluateCharSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // The frame as it was on entry, so retries through label 1 start without the EnumName
            // binding added below.
            Frame matchstate6752 = cframe;
            Flowable res = null;
            SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The binding holds the same SegmentAtom object that setEnd moves below, so the bound
            // prefix grows with exp instead of staying at its starting length.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Rules.CommonSymbols.EnumName, segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if (!((res = SkipLeadingMarker(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
                    // Returns this match and defers later split points: label 1 of call resumes
                    // this method one character further on, with the entry frame.
                    return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {
                                exp,
                                iseg,
                                matchstate6752,
                                env,
                                globals}));
                }
                // Advancing exp and the segment end together keeps EnumName equal to the
                // characters before exp.
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Reached with exp nil, so this call yields the empty stream and the split fails when
            // no qualifying marker exists.
            return SkipLeadingMarker(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Requires exp to start with the marker, then checks the characters after it; a list that
        /// is empty or starts with any other character gives no match.
        /// </summary>
        public Flowable SkipLeadingMarker(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.VBUpgrade.Rules.AtomConstants.m69110))) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return EvaluateEachInSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Walks the list and requires every element to differ from the marker, carrying the frame
        /// forward as each check succeeds. A check yielding more than one frame is continued for
        /// each frame through label 0 of call. An element equal to the marker stops the walk, and
        /// ResultIfExhausted then sees a non-empty list and returns the empty stream.
        /// </summary>
        public Flowable EvaluateEachInSequence(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Flowable res = null;
            Frame matchstate6757 = cframe;
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if (!((res = CheckMarkerAbsent(exp.car, matchstate6757, env, globals)) == KStream.theEmptyStream)) {
                    exp = exp.cdr;
                    if (res.isSingletonStream()) {
                        matchstate6757 = ((Frame)(res.getHead()));
                        continue;
                    }
                    else {
                        return res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                                    exp,
                                    iseg,
                                    env,
                                    globals}));
                    }
                }
                else {
                    return ResultIfExhausted(exp, cframe, env, globals);
                }
            }
            // The whole list passed, so exp is nil here and the frame is returned.
            return ResultIfExhausted(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Inverts MatchMarker: succeeds with the frame unchanged only when exp is not the marker.
        /// </summary>
        public Flowable CheckMarkerAbsent(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (!(MatchMarker(exp, cframe, env, globals) == KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }
        
        /// <summary>
        /// Succeeds only when the walk has consumed the whole list.
        /// </summary>
        public Flowable ResultIfExhausted(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchMarker(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // Compares with the marker constant by equalp.
            if (!exp.equalp(Zenletia.VBUpgrade.Rules.AtomConstants.m69110)) {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }
        
        /// <summary>
        /// Result of closure id 2: String applied to the characters bound to EnumName, that is, the
        /// part before the last marker.
        /// </summary>
        public Flowable CombineResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.String).apply(env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.EnumName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Body of closure id 1: accepts exactly one argument and binds nothing.
        /// </summary>
        public Flowable ProduceEmptyFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Result of closure id 1: nil, whatever the argument was.
        /// </summary>
        public Flowable ReturnNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        
        /// <summary>
        /// Body of closure id 0: binds Item to the single argument.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Frame res = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                res = res.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Rules.CommonSymbols.Item, exp.car));
                return res;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Result of closure id 0: the argument itself, so (p) yields p.
        /// </summary>
        public Flowable LookupBoundArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return env.lookupVariable(Zenletia.VBUpgrade.Rules.CommonSymbols.Item);
        }
        
        /// <summary>
        /// Continuation dispatch for the GenericInternalFunction and GenericPromise objects created
        /// above. The label selects which step resumes, and state holds the arguments saved at
        /// creation in the order they were packed. For flatmap continuations, arg is the frame
        /// being continued.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable res = null;
            switch (label) {
                case 5:
                    // Labels 5 and 2 extend this closure's own env with the head of arg and store
                    // the result in the static InternalFunction.addjoinresult field before
                    // evaluating the body's result.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    res = this.ExpandEnvironment(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 4:
                    res = this.StartSegment(((Compound)(state[0])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 3:
                    res = this.MatchPrimarySymbol(((Sexp)(state[0])), ((Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 2:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    res = this.CombineResults(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 1:
                    // Label 1 resumes the character split one position after the match already
                    // returned, keeping the original segment start.
                    res = this.EvaluateCharSegment(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 0:
                    // Label 0 continues the marker-absence walk with arg as the frame.
                    res = this.EvaluateEachInSequence(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Globals)(state[3])));
                    break;
            }
            return res;
        }
        
        /// <summary>
        /// Selects which body apply runs, using the case numbers 0 to 4 there.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The environment is handed to ClosureAtom; only cid is stored here.
        /// </summary>
        public FlowClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Matches args for the body picked by closureid and evaluates its result in env extended
        /// by the matched frame. exp acts as a mode flag: when it is Callxoperator, ids 3 and 2
        /// continue every matched frame through flatmap, and a failed match yields the empty
        /// stream. Otherwise only the first frame is used, and a failed match returns exp when it
        /// is a symbol.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable res = null;
            Flowable harvest = null;
            switch (this.closureid) {
                case 4:
                    harvest = BindHead(args, env, globals);
                    if (!(harvest == KStream.theEmptyStream)) {
                        res = ApplyHeadList(env.adjoin(((Frame)(harvest.getHead()))), globals);
                    }
                    break;
                case 3:
                    harvest = EvaluateFirstExpression(args, env, globals);
                    if (!(harvest == KStream.theEmptyStream)) {
                        // Outside Callxoperator mode only the head frame is evaluated, so any
                        // later frames in the stream are ignored.
                        if (!(exp == Zenletia.VBUpgrade.Rules.CommonSymbols.Callxoperator)) {
                            res = ExpandEnvironment(env.adjoin(((Frame)(harvest.getHead()))), globals);
                        }
                        else {
                            Flowable matchstate6754 = harvest;
                            // Label 5 of call adjoins each frame to the closure environment and
                            // runs ExpandEnvironment.
                            res = matchstate6754.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {
                                        globals}));
                        }
                    }
                    break;
                case 2:
                    harvest = EvaluateCallHead(args, env, globals);
                    if (!(harvest == KStream.theEmptyStream)) {
                        if (!(exp == Zenletia.VBUpgrade.Rules.CommonSymbols.Callxoperator)) {
                            res = CombineResults(env.adjoin(((Frame)(harvest.getHead()))), globals);
                        }
                        else {
                            Flowable matchstate6753 = harvest;
                            // Label 2 of call does the same for CombineResults.
                            res = matchstate6753.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
                                        globals}));
                        }
                    }
                    break;
                case 1:
                    harvest = ProduceEmptyFrame(args, env, globals);
                    if (!(harvest == KStream.theEmptyStream)) {
                        res = ReturnNil(env.adjoin(((Frame)(harvest.getHead()))), globals);
                    }
                    break;
                case 0:
                    harvest = BindSingleArgument(args, env, globals);
                    if (!(harvest == KStream.theEmptyStream)) {
                        res = LookupBoundArgument(env.adjoin(((Frame)(harvest.getHead()))), globals);
                    }
                    break;
            }
            // The arguments did not match the body's pattern.
            if (harvest == KStream.theEmptyStream) {
                if (exp == Zenletia.VBUpgrade.Rules.CommonSymbols.Callxoperator) {
                    res = KStream.theEmptyStream;
                }
                else {
                    // Outside Callxoperator mode, a symbol operator is returned unevaluated, and
                    // any other operator raises OutOfTheLanguageException.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                        res = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return res;
        }
        
        /// <summary>
        /// Makes a closure that runs the same body in a different environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new FlowClosure(this.closureid, env, null);
        }
    }
}
