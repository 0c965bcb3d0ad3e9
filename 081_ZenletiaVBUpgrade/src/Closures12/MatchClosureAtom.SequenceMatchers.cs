/*
 * Matches s-expression forms against fixed shapes and records the matched parts as bindings in
 * environment frames. A failed match returns KStream.theEmptyStream, and a success returns a frame
 * or a stream of frames. Each form matcher first checks the functor with
 * WfeHelper.wfeFunctorCheckExpression, then gives the argument list to a helper that checks its
 * length and binds Number and Character, CompType or Expression. Steps that can yield several
 * frames continue through flatmap or interleave, using GenericInternalFunction or GenericPromise
 * objects that hold this closure, a dispatch index and the values the next step needs.
 * ProcessRuleHead matches the head of the Expression binding, adjoins the first resulting frame
 * and applies the GenerateStringMappingFunction binding to the bound Number and Character.
 */
namespace Zenletia.VBUpgrade.Closures12 {
    #pragma warning disable 1591
    
    public partial class MatchClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Filters one match result through a query. The query runs in env extended with the match
        /// frame, and the match frame is kept or dropped depending on what the query yields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConjunct(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            // Emptiness is tested by reference against the shared theEmptyStream instance, the
            // same test used by every matcher here.
            bool test = !((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!test) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                // A non-empty matchresult is cast to Frame, so it must be a single frame here; any
                // other Flowable would throw InvalidCastException.
                result = RunSubQuery(env.adjoin((((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult))), globals);
                test = !((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!test) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // A singleton query result is settled here, and only longer streams need a
                    // continuation.
                    test = !result.isSingletonStream();
                    if (!test) {
                        // The result object itself is compared by reference with Globals.FALSE;
                        // any other singleton result counts as success.
                        test = (object)result == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        if (test) {
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else {
                            // On success the original match frame is returned, not the query's
                            // result, so the query acts only as a filter.
                            result = matchresult;
                        }
                    }
                    else {
                        // Dispatch index 3 on this closure is applied to each element of the query
                        // result stream, with matchresult captured for that step.
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction continuation = (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {
                                    matchresult});
                        result = result.flatmap(continuation);
                    }
                }
                return result;
            }
        }
        
        /// <summary>
        /// Looks up the function bound to IsRefToQuery and applies it to a two-element list. The
        /// first element is the current CompType value and the second is
        /// VbFunctionMap.VbBinaryCompareName. The second apply argument is passed as null.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSubQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.IsRefToQuery).apply(env.lookupVariable(SymbolCatalog.CompType).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.VbBinaryCompareName).crossCons((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null)), globals);
        }
        
        /// <summary>
        /// Succeeds only when exp is of the Vb6Ref type according to AMHelper.isType. In that case
        /// exp is bound to CompType, and the extended frame itself is returned as the result
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.Vb6Ref, exp, env, globals)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CompType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Matches a form whose functor is DefaultValue and that has no arguments. For example, a
        /// DefaultValue form with one argument passes the functor check, but its non-nil argument
        /// list makes ExpectEndOfList fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DefaultValue))) != null)) {
                // The functor check returns the form itself, so cdr is its argument list.
                return ExpectEndOfList((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only an exhausted list. The frame passes through unchanged, and any leftover
        /// element fails the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds a new frame from PairFrame.nil, not from a caller's frame, holding just
        /// Expression bound to the list's only element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // True only for a list of exactly one element. For example, (x) binds Expression to x,
            // while () and (x y) both return the empty stream.
            if (((((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || ((object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        == false)) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)frame);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Delegates to ProcessRuleHead with the same environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ProcessRuleHead(env, globals);
        }
        
        /// <summary>
        /// Returns the result of the mapping function for the first successful match, or
        /// Compound.nil when nothing matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessRuleHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The form to match is the head of the value currently bound to Expression, such as
            // the one bound by BindSingleArgument.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tail = env.lookupVariable(SymbolCatalog.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable curFrames = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((curFrames = MatchInterleaved(tail, startFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Only the first frame of the interleaved stream is used. Its Number and Character
                // bindings become visible to the lookups below.
                env = env.adjoin((((Zenletia.Kablok.Runtime.evaluator.environments.Frame)curFrames.getHead())));
                // The mapping function receives the list (Number, Character) and a null second
                // argument.
                return env.lookupVariable(SymbolCatalog.GenerateStringMappingFunction).apply(env.lookupVariable(SymbolCatalog.Number).crossCons(env.lookupVariable(SymbolCatalog.Character).crossCons((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null)), globals);
            }
            else {
                // Failure here yields the empty list Compound.nil rather than theEmptyStream, so
                // callers testing for theEmptyStream by reference will not treat it as empty.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        
        /// <summary>
        /// Merges the frames from MatchPairForm with an alternative that is deferred rather than
        /// computed here, so neither source has to be exhausted before the other contributes.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The incoming frame is kept under a separate name and captured in the promise, so the
            // deferred alternative starts from the same frame as MatchPairForm.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frameHistory = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable prevFrames = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            prevFrames = MatchPairForm(exp, cframe, env, globals);
            // Dispatch index 2 on this closure, with exp, the starting frame, env and globals
            // captured. The promise is only built here and not forced.
            Zenletia.Kablok.Runtime.evaluator.streams.Forzable promise = (Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] {
                        exp, 
                        frameHistory, 
                        env, 
                        globals});
            return prevFrames.interleave(promise);
        }
        
        /// <summary>
        /// Delegates straight to MatchSequenceForm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSequenceForm(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches a form whose functor is CallType and passes its argument list to
        /// MatchSequenceItems.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.CallType))) != null)) {
                return MatchSequenceItems((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs at least two arguments. The first is skipped without being checked, the second
        /// must match as a ParamListType call form, and everything after it is left to the
        /// continuation.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool isNil = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isNil) {
                // Skips the first argument. An empty argument list fails before anything is
                // skipped.
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // A form with only one argument fails here because there is no second argument to
            // match.
            isNil = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isNil) {
                // For example, with arguments (a (p n c) r), a is skipped, (p n c) is matched by
                // MatchCallForm, and (r) goes to the continuation.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = MatchCallForm(exp.car, cframe, env, globals);
                // Dispatch index 1 runs for each frame produced by MatchCallForm, with the
                // remaining arguments, env and globals captured.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction continuation = (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                            exp.cdr, 
                            env, 
                            globals});
                return frames.flatmap(continuation);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts MatchEachItem with the same list as both the cursor and the segment start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAll(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchEachItem(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Walks the list one element at a time, threading the frame through IgnoreExpression.
        /// While each step yields a single frame, the loop continues in place. The first
        /// multi-frame step hands the rest of the list to a flatmap continuation.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEachItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            Zenletia.Kablok.Runtime.evaluator.environments.Frame curFrame = cframe;
            while ((((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)) {
                // IgnoreExpression returns its frame argument, so this test compares the current
                // frame with theEmptyStream by reference.
                if (((frames = IgnoreExpression(exp.car, curFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // The cursor advances before the branch, so a continuation created below
                    // receives only the elements after the current one.
                    exp = exp.cdr;
                    if (frames.isSingletonStream()) {
                        curFrame = (((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()));
                    }
                    else {
                        // Dispatch index 0 gets the remaining list and iseg, the segment start,
                        // for each frame in the stream.
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction continuation = (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                                    exp, 
                                    iseg, 
                                    env, 
                                    globals});
                        return frames.flatmap(continuation);
                    }
                }
                else {
                    // The cursor was not advanced on this path, so exp is non-nil and EndOfSegment
                    // returns the empty stream.
                    return EndOfSegment(exp, cframe, env, globals);
                }
            }
            // The loop exits only when exp is nil, so EndOfSegment returns the cframe argument
            // passed into this method, not curFrame.
            return EndOfSegment(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches any element without adding bindings and returns the frame it was given.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IgnoreExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }
        
        /// <summary>
        /// Succeeds only at the end of a list, returning the frame unchanged. Any remaining element
        /// makes it return the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EndOfSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a form whose functor is ParamListType and binds its two arguments through
        /// BindCallArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ParamListType))) != null)) {
                return BindCallArguments((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Requires exactly two arguments. For example, (a b) binds Number to a and Character
            // to b, while one or three arguments return the empty stream.
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Number, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                // exp was advanced one cell, so car is now the second argument.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Character, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Applies the same ParamListType check and two-argument binding as MatchCallForm, through
        /// BindPairArguments. This is the first source of frames for MatchInterleaved.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ParamListType))) != null)) {
                return BindPairArguments((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Any length other than two fails. Otherwise the first argument is bound to Number and
            // the second to Character, which ProcessRuleHead later looks up.
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Number, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Character, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
    
    #pragma warning restore 1591
}
