/*
 * Pattern-matching closure whose closureid picks one of four cases (0 to 3) when apply runs. Each
 * case first runs its MatchCaseN pattern method on the argument list. That method returns either a
 * Frame of bindings or KStream.theEmptyStream, which serves as the no-match marker. On a match,
 * the frame is adjoined onto the captured environment, and the matching EvaluateCaseNBody looks up
 * other closures by symbol and applies them. In case 1, when exp is ParserSymbols.Callxoperator,
 * the body is deferred through flatmap and re-entered through call with label 0; if the chosen
 * case does not match, apply returns the empty stream, returns exp if it is a symbol, or throws.
 */
namespace Zenletia.VBUpgrade.PatternMatching3 {
    
    
    [System.Serializable()]
    public class CrossJoinClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Selects the case apply runs; 0 to 3 each have a match/body pair, and any other value
        /// leaves both results null, so apply returns null.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is not stored here; apply and call receive it again on each use, which is why
        /// getcopy can pass null for it.
        /// </summary>
        public CrossJoinClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Accepts only a one-element argument list and binds that element to LetterS in a fresh
        /// frame; the cast assumes the element is a Flowable. An empty or longer list gives
        /// theEmptyStream, which apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase3Pattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frameResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    frameResult = frameResult.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.LetterS, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    return frameResult;
                }
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Runs once LetterS is bound: applies the closure bound to SegmentRest to the one-element
        /// list (S), then applies GetItemsBySkipping to a one-element list holding that result.
        /// Consing onto Compound.nil builds each argument list, and null is passed as exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase3Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(ParserSymbols.GetItemsBySkipping).apply(env.lookupVariable(ParserSymbols.SegmentRest).apply(env.lookupVariable(ParserSymbols.LetterS).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Same shape test and LetterS binding as MatchCase3Pattern; cases 2 and 3 differ only in
        /// their bodies.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase2Pattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frameResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    frameResult = frameResult.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.LetterS, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    return frameResult;
                }
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Applies GetItemsBySkipping directly to (S), without the SegmentRest step that case 3
        /// adds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase2Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(ParserSymbols.GetItemsBySkipping).apply(env.lookupVariable(ParserSymbols.LetterS).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Requires a one-element argument list and hands that element, with an empty frame, to
        /// MatchCase1Segment; all further checks and bindings happen there.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase1Pattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frameResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    return this.MatchCase1Segment(exp.car, frameResult, env, globals);
                }
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Only a SegmentAtom can match; its item list from segmentValue is destructured by
        /// MatchCase1SegmentItems, and any other atom yields the no-match marker.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase1Segment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                return this.MatchCase1SegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Peels the first two items into LetterI and LetterJ, returning theEmptyStream at either
        /// step if the list runs out, so the segment needs at least two items. Example: items (a b
        /// c) bind I=a and J=b and leave (c) for MatchCase1SegmentRest, while items (a) fail at the
        /// second check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase1SegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.LetterI, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.LetterJ, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp now points past the two consumed items and is passed in both list positions.
            return this.MatchCase1SegmentRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Rest to a new SegmentAtom over the remaining items, which is Compound.nil when
        /// exactly two items were given, and returns the finished frame; the assignment to cframe
        /// only feeds the return.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase1SegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase1Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.LetterI).crossCons(env.lookupVariable(ParserSymbols.GetItemsBySkipping).apply(env.lookupVariable(ParserSymbols.Rest).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Stricter than MatchCase1Pattern: the argument list must have one element, and that
        /// element must be a SegmentAtom holding exactly one item. Any failure returns
        /// theEmptyStream before a frame is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase0Pattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frameResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newframeResult;
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                if ((exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                    newframeResult = this.MatchCase0Segment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp.car)).segmentValue(), frameResult, env, globals);
                    // MatchCase0Segment signals failure by returning the shared empty stream, so
                    // this reference check must come before the cast to Frame.
                    if ((newframeResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else {
                        frameResult = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newframeResult));
                    }
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return frameResult;
            }
        }
        
        /// <summary>
        /// Binds LetterI only when the list has exactly one item. For example, items (a) give I=a,
        /// while () or (a b) give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCase0Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.LetterI, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Applies the closure bound to Segment to the one-element list (I).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCase0Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.LetterI).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Continuation for case 1's flatmap: label 0 takes the frame at the head of arg, adjoins
        /// it to the captured env and runs EvaluateCase1Body with the Globals carried in state[0].
        /// Any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowResult = null;
            int jumpTo = label;
            if ((jumpTo == 0)) {
                // The adjoined environment is stored in the static field
                // InternalFunction.addjoinresult and read back from it on the next line.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                flowResult = this.EvaluateCase1Body(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
            }
            return flowResult;
        }
        
        /// <summary>
        /// Matches args against the case chosen by closureid and evaluates that case's body in the
        /// captured env extended by the match frame. Otherwise it falls through to the no-match
        /// handling below. exp is compared by reference with ParserSymbols.Callxoperator to choose
        /// between the direct path and the flatmap path.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowResult = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable patternResult = null;
            switch (this.closureid) {
                case 3:
                    patternResult = this.MatchCase3Pattern(args, this.env, globals);
                    if ((patternResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // Only the head of the pattern result is used as the frame to adjoin.
                        flowResult = this.EvaluateCase3Body(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(patternResult.getHead()))), globals);
                    }
                    break;
                case 2:
                    patternResult = this.MatchCase2Pattern(args, this.env, globals);
                    if ((patternResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        flowResult = this.EvaluateCase2Body(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(patternResult.getHead()))), globals);
                    }
                    break;
                case 1:
                    patternResult = this.MatchCase1Pattern(args, this.env, globals);
                    if ((patternResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // Under Callxoperator the body does not run here. Instead the match result
                        // is flatmapped through a GenericInternalFunction that calls back into
                        // call with label 0, with globals in state slot 0, so each frame in the
                        // stream gets its own evaluation.
                        if ((exp != ParserSymbols.Callxoperator)) {
                            flowResult = this.EvaluateCase1Body(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(patternResult.getHead()))), globals);
                        }
                        else {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpflatmap;
                            tmpflatmap = patternResult;
                            tmpflatmap = tmpflatmap.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                                        globals}));
                            flowResult = tmpflatmap;
                        }
                    }
                    break;
                case 0:
                    patternResult = this.MatchCase0Pattern(args, this.env, globals);
                    if ((patternResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        flowResult = this.EvaluateCase0Body(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(patternResult.getHead()))), globals);
                    }
                    break;
            }
            // Fallback when the chosen case did not match: under Callxoperator the result is the
            // empty stream. Otherwise a symbol exp is returned unchanged and any other exp raises
            // OutOfTheLanguageException.
            if ((patternResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == ParserSymbols.Callxoperator)) {
                    flowResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        flowResult = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return flowResult;
        }
        
        /// <summary>
        /// Rebinds the same case to a different environment, so the copy dispatches exactly like
        /// this closure but looks up its symbols in env; globals is null because the constructor
        /// does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new Zenletia.VBUpgrade.PatternMatching3.CrossJoinClosure(this.closureid, env, null);
        }
    }
}
