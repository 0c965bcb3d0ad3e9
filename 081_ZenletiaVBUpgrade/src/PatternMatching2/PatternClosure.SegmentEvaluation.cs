/*
 * Pattern-matching steps for a closure, each returning a Flowable in which KStream.theEmptyStream
 * means failure and a Frame returned directly means success. EvaluateSegmentSequence2,
 * EvaluateSegmentsWithBinding and EvaluateMatchClauses walk the tails of a list while a
 * SegmentAtom bound in the frame follows the current tail. The first two try each tail through a
 * flatmap chain and interleave the first non-empty stream with a GenericPromise. The other methods
 * form shape-check chains: each checks one list length or one functor form through
 * WfeHelper.wfeFunctorCheckExpression, then either passes the inner part on or returns the empty
 * stream. Work that follows a stream item goes to GenericInternalFunction or GenericPromise
 * objects built from this closure, a number and an argument array.
 */
namespace Zenletia.VBUpgrade.PatternMatching2 {
    
    
    public partial class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Tries the tails of exp in turn, with iseg as the fixed start of the segment, under a
        /// frame that binds SymbolS1 to a SegmentAtom. The first tail for which EvaluateSequence
        /// gives a non-empty stream ends the search: that stream is interleaved with promise 47,
        /// which holds the current tail, iseg, the entry frame, env and globals. If exp is nil on
        /// entry, or no tail succeeds, the result is the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentSequence2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Keeps the frame from before the SymbolS1 binding. The promise below receives this
            // frame, not the extended one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_ = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable acc = null;
            // savedn is built from iseg and the starting tail and becomes the value of the
            // SymbolS1 binding. The loop later calls setEnd on this same object instead of adding
            // a new binding for each tail.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom savedn = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.SymbolS1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(savedn))));
            // Tries tails from longest to shortest. Example: with a three-element exp,
            // EvaluateSequence is called on the tails of length 3, 2 and 1, and setEnd receives
            // the tails of length 2, 1 and 0 in turn.
            for (; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); ) {
                // A result equal to KStream.theEmptyStream means this split failed and the loop
                // moves on. Only a non-empty result stops it.
                if ((acc = EvaluateSequence(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Returns the successful stream interleaved with a GenericPromise. The promise
                    // captures exp at the tail that just succeeded, not the next one, together
                    // with cframe_.
                    return acc.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 47, new object[] {
                                exp,
                                iseg,
                                cframe_,
                                env,
                                globals}));
                }
                // The tail is advanced before setEnd, so savedn's end always equals the tail tried
                // on the next pass.
                exp = exp.cdr;
                savedn.setEnd(exp);
            }
            // Reached only when every non-nil tail failed. Because exp is nil here,
            // EvaluateSequence returns KStream.theEmptyStream.
            return EvaluateSequence(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Evaluates the head of exp with EvaluateMatchedExpression and flatmaps each result into
        /// continuation 46. That continuation receives the rest of the list, env and globals, but
        /// no frame in its argument array. A nil list gives the empty stream, so an empty sequence
        /// counts as failure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return EvaluateMatchedExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 46, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts a segment enumeration at the head of exp by passing the same list as both the
        /// tail to try and the segment start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateSegmentsWithBinding(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same tail enumeration as EvaluateSegmentSequence2, with three differences: the
        /// SegmentAtom is bound under SymbolS2, each tail is tried with EvaluateExpressionList, and
        /// the promise built on success carries number 45. Returns the empty stream when exp is nil
        /// on entry or no non-nil tail yields results.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentsWithBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Frame from before the SymbolS2 binding. This is the frame handed to the promise.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_ = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable acc = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom savedn = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.SymbolS2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(savedn))));
            for (; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); ) {
                // Each try uses the frame extended with SymbolS2, so the matching done under
                // EvaluateExpressionList runs with savedn bound.
                if ((acc = EvaluateExpressionList(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return acc.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 45, new object[] {
                                exp,
                                iseg,
                                cframe_,
                                env,
                                globals}));
                }
                // Moves to the next tail and sets savedn's end to it before the next try.
                exp = exp.cdr;
                savedn.setEnd(exp);
            }
            // exp is nil here, so EvaluateExpressionList returns the empty stream.
            return EvaluateExpressionList(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches and evaluates the head with MatchArgsAndEvaluate, then flatmaps each result into
        /// continuation 44 with the rest of the list, env and globals. Nil input gives the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpressionList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchArgsAndEvaluate(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 44, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Begins clause matching with the whole list serving as both the clauses still to match
        /// and the segment start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatchSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateMatchClauses(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the elements of exp one after another against a frame threaded through cframe_.
        /// While each element yields exactly one result, that result frame replaces cframe_ and the
        /// loop continues. The first element with several results passes them to continuation 43
        /// through flatmap, along with the remaining clauses. An element with no result makes the
        /// whole call return the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatchClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable test = null;
            // Starts as the entry frame and is replaced by each singleton result. cframe, by
            // contrast, holds the entry frame extended with SymbolS3.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_ = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom savedn = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.SymbolS3, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(savedn))));
            for (; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); ) {
                // Matching uses cframe_, not the SymbolS3-extended cframe.
                if ((test = MatchAndFlatmapArgs(exp.car, cframe_, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // exp is advanced before the branch, so both the next loop pass and
                    // continuation 43 see only the clauses after the one just matched.
                    exp = exp.cdr;
                    // A singleton stream needs no branching: its one item is threaded directly
                    // into the next match.
                    if (test.isSingletonStream()) {
                        // The head is cast to Frame, so a singleton here must carry a Frame or the
                        // cast throws InvalidCastException.
                        cframe_ = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(test.getHead()));
                    }
                    else {
                        // Several results: flatmap passes each one to continuation 43, together
                        // with the remaining clauses, iseg, env and globals. Example: with clauses
                        // (A B C) where A gives two frames, the continuation receives the list (B
                        // C).
                        return test.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 43, new object[] {
                                    exp,
                                    iseg,
                                    env,
                                    globals}));
                    }
                }
                else {
                    // exp is non-nil inside the loop, so this returns the empty stream: one failed
                    // clause fails the call.
                    return ReturnFrameIfEnd(exp, cframe, env, globals);
                }
                // Reached only after a singleton match. Moves savedn's end to the first clause not
                // yet matched.
                savedn.setEnd(exp);
            }
            // exp is nil here, so ReturnFrameIfEnd returns cframe, the entry frame extended with
            // the SymbolS3 binding. This is also the result when exp is nil on entry.
            return ReturnFrameIfEnd(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Runs a MatchSchArgs matcher on exp with a matcher list holding an EnvMatcher over env.
        /// Its results are then flatmapped through a SchMatcherInternalFunction keyed by SchSymbol,
        /// which gets another EnvMatcher list over the same env and the same exp. New matcher
        /// objects are built on each call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndFlatmapArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new PatternClosure.EnvMatcher(env), null), exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(CommonSymbols.SchSymbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new PatternClosure.EnvMatcher(env), null), exp, env));
        }
        
        /// <summary>
        /// Ends a clause walk. It succeeds with the given frame, returned directly as the Flowable,
        /// only when exp is nil, meaning every element was consumed; otherwise it yields the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same matcher pipeline as MatchAndFlatmapArgs, but with a BindingMatcher over env in both
        /// matcher lists. Each result is then flatmapped into continuation 42 together with exp,
        /// env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgsAndEvaluate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable test = null;
            test = new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new PatternClosure.BindingMatcher(env), null), exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(CommonSymbols.SchSymbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new PatternClosure.BindingMatcher(env), null), exp, env));
            return test.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 42, new object[] {
                            exp,
                            env,
                            globals}));
        }
        
        /// <summary>
        /// Returns the frame that cframe.addBinding produces with LastUseSymbol bound to exp.
        /// Because of the explicit cast, exp must be a Flowable at run time or InvalidCastException
        /// is thrown.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.LastUseSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Runs EvaluateWithPromise on exp and flatmaps each result into continuation 41, which
        /// carries exp, env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatchedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable test = null;
            test = EvaluateWithPromise(exp, cframe, env, globals);
            return test.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 41, new object[] {
                            exp,
                            env,
                            globals}));
        }
        
        /// <summary>
        /// Like BindSegmentValue but binds AssignSymbol. The same run-time cast requirement on exp
        /// applies.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.AssignSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Takes the stream from z1259407 and interleaves it with promise 40, which holds exp, the
        /// frame, env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_ = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable test = null;
            test = z1259407(exp, cframe, env, globals);
            return test.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 40, new object[] {
                            exp,
                            cframe_,
                            env,
                            globals}));
        }
        
        /// <summary>
        /// Passes its arguments unchanged to EvaluateFunctorArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateFunctorArguments(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// First link of a shape-check chain. wfeFunctorCheckExpression is called with exp and
        /// DefListSymbol. A non-null answer is cast to Compound and its cdr goes to
        /// EvaluateSingleArgument; a null answer gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The check's result replaces exp, so the cast below applies to the returned
            // expression. A returned value that is not a Compound makes that cast throw.
            if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.DefListSymbol)))) {
                return EvaluateSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only a two-element list whose first element is an empty SegmentAtom; the second
        /// element goes to EvaluateSegmentArgument. Examples: (emptySeg X) continues with X, while
        /// (nonEmptySeg X), (emptySeg), (emptySeg X Y) and nil all give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The is test comes first, so the cast and the isEmpty call run only on a
                // SegmentAtom.
                if ((exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) 
                            && ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp.car)).isEmpty()) {
                    exp = exp.cdr;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Exactly one element must remain after the skipped segment.
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return EvaluateSegmentArgument(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unwraps a SegmentAtom into the Compound returned by segmentValue. Any other expression
        /// fails with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                return EvaluateSingleSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The segment must hold exactly one element, which is passed on to EvaluateWfeArguments. A
        /// nil or longer segment fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return EvaluateWfeArguments(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks the element against DefSymbol through wfeFunctorCheckExpression and passes the
        /// cdr of the returned Compound to EvaluateNamedArguments. A null result means failure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWfeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.DefSymbol)))) {
                return EvaluateNamedArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs at least two elements. The first is bound under VarSymbol in a new frame, the
        /// second is evaluated by z1259411 with that frame, and each result is flatmapped into
        /// continuation 39 with the elements after the second. Example: (n b c) binds n, runs
        /// z1259411 on b and hands (c) to the continuation.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNamedArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The first element is cast to Flowable for the binding, so it must be one at run
                // time.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.VarSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // A one-element list such as (n) stops here with the empty stream even though the
            // binding was already made; the extended frame is not returned.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return z1259411(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 39, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Start of a second chain: the list must hold exactly one element, which
        /// EvaluateFirstFunctor checks. Other lengths give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return EvaluateFirstFunctor(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks with FuncallSymbol. On a non-null result, the cdr of that Compound goes to
        /// EvaluateFunctorTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.FuncallSymbol)))) {
                return EvaluateFunctorTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Again exactly one element is required, and it is passed to EvaluateTailFunctor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return EvaluateTailFunctor(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks with DotSymbol and forwards the cdr of the returned Compound to
        /// EvaluateRemainingArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.DotSymbol)))) {
                return EvaluateRemainingArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Evaluates the first element with m259418 and flatmaps each result into continuation 38
        /// with the remaining elements; a nil list fails. The frame is passed to m259418 but is not
        /// stored in the continuation's arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRemainingArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return m259418(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 38, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Start of a third chain: exactly one element, handed to EvaluateLeadingFunctor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLeadingArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return EvaluateLeadingFunctor(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks with IdSymbol and passes the cdr of the returned Compound to EvaluateEmptyCheck.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLeadingFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.IdSymbol)))) {
                return EvaluateEmptyCheck(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds with cframe unchanged only for a one-element list whose element is equalp to
        /// the name constant it is compared with. Anything else, including nil, gives the empty
        /// stream. No binding is added here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEmptyCheck(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(TeeChartMappingNames.ToInt32Name)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
