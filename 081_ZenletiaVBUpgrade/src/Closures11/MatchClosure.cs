/*
 * Rewrites an expression bound under KeywordSymbols.Expression into a funcall form, once a lazy
 * pattern match over that expression succeeds. BindSingleVariable or BindSingleFirst turns a
 * one-element argument list into a frame binding Expression. Evaluate or EvaluateAlternative then
 * reads that binding and runs a matcher that produces a stream of frames. The matcher binds Args
 * to a SegmentAtom over a parameter list. On a match, the first frame is adjoined to the
 * environment, and a call is built through the environment's FuncallKeyword and IdKeyword
 * bindings, using a name compound cached in VisualBasicAliasTable. Matchers signal failure with
 * KStream.theEmptyStream, while the two evaluators return Compound.nil. Deferred branches are
 * handed to GenericPromise or GenericInternalFunction as this closure plus a number and an array
 * of saved arguments.
 */
namespace Zenletia.VBUpgrade.Closures11 {
    public partial class MatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Builds the initial frame for Evaluate from the argument list. Example: the list (x)
        /// yields a frame binding Expression to x, while () or (x y) yields the empty stream, so
        /// exactly one argument is accepted.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The conditional operator reduces to "exp is not nil and exp.cdr is nil". When exp is
            // nil, exp.cdr is never read.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // The frame itself is returned as the result Flowable, so callers see a one-frame
                // answer rather than a wrapped stream.
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return a;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateCore(env, globals);
        }
        /// <summary>
        /// Expects Expression to be bound already, for example by the frame from
        /// BindSingleVariable; it reads only the head of that binding's stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCore(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a = env.lookupVariable(KeywordSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame c = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Matching starts from the empty PairFrame. The identity test against theEmptyStream
            // is the only failure check, so any non-empty stream counts as a match.
            if (!((object)(b = MatchAndInterleave(a, c, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Only the first solution frame is used; later frames in the interleaved stream
                // are never forced here. Adjoining it makes Args and other pattern bindings
                // visible to the lookups below.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable g;
                // g ends up as the inverse of the EmptySegmentQuery answer on the one-element list
                // (Args). Example: an empty Args segment gives a non-FALSE answer, so g becomes
                // FALSE.
                if ((object)env.lookupVariable(KeywordSymbols.EmptySegmentQuery).apply(env.lookupVariable(KeywordSymbols.Args).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable e = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    g = e;
                } else g = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable l;
                // Because the conditional operator evaluates only one arm, SegmentFirst and the
                // type comparison run only when g says the segment is non-empty. If the first
                // segment element's type, taken through the SymbolTable via GetType, equals the
                // StringType result, the call goes through EvaluateTail, which also logs.
                // Otherwise the else branch builds the same call without logging.
                if ((object)((object)g.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(KeywordSymbols.EqualQuery).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KeywordSymbols.GetType, env.lookupVariable(KeywordSymbols.SymbolTable)).apply(env.lookupVariable(KeywordSymbols.SegmentFirst).apply(env.lookupVariable(KeywordSymbols.Args).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.StringType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) l = EvaluateTail(env, globals); else {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable i = env.lookupVariable(KeywordSymbols.FuncallKeyword);
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable j = env.lookupVariable(KeywordSymbols.IdKeyword);
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound k;
                    // Lazily fills the shared IsObjectCompound slot with a one-element compound
                    // holding VbIsReferenceFunctionName, so every later call reuses the same
                    // object. EvaluateTail reads and fills the same slot.
                    if ((object)VisualBasicAliasTable.IsObjectCompound != null) k = VisualBasicAliasTable.IsObjectCompound; else {
                        k = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAliasTable.VbIsReferenceFunctionName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                        VisualBasicAliasTable.IsObjectCompound = k;
                    }
                    // Builds the call list: the IdKeyword result for the cached compound, consed
                    // onto the ToRes result over (Args) appended to nil. FuncallKeyword is then
                    // applied to that list.
                    l = i.apply(j.apply(k, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.ToRes).apply(env.lookupVariable(KeywordSymbols.Args).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                }
                return l;
            } else {
                // A failed match yields Compound.nil, not theEmptyStream, so callers of the
                // evaluators test for nil.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        /// <summary>
        /// Reached from EvaluateCore only after the adjoined frame is in env, because it looks up
        /// Args, LogEwi and the other keywords there.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Applies LogEwi to (LogmErrorBehaviorDifferent IsObjectName) and calls
            // forceAllSolutions on the result. The value is discarded, so only the effect of that
            // call matters, and it happens before the rewrite is returned.
            env.lookupVariable(KeywordSymbols.LogEwi).apply(env.lookupVariable(KeywordSymbols.LogmErrorBehaviorDifferent).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAliasTable.IsObjectName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(KeywordSymbols.FuncallKeyword);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = env.lookupVariable(KeywordSymbols.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound c;
            // Shares the IsObjectCompound cache with EvaluateCore, so whichever method runs first
            // creates the compound.
            if ((object)VisualBasicAliasTable.IsObjectCompound != null) c = VisualBasicAliasTable.IsObjectCompound; else {
                c = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAliasTable.VbIsReferenceFunctionName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                VisualBasicAliasTable.IsObjectCompound = c;
            }
            // Produces the same funcall shape as the non-logging branch of EvaluateCore, so both
            // paths yield identical results apart from the log call.
            return a.apply(b.apply(c, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.ToRes).apply(env.lookupVariable(KeywordSymbols.Args).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Combines two match branches over the same expression and starting frame. The first is
        /// computed now by MatchPatternHead; the second is wrapped in a GenericPromise and handed
        /// to interleave.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The starting frame is saved before matching so the deferred branch receives the same
            // frame as the first one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            b = MatchPatternHead(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable d = b;
            MatchClosure e = this;
            // The number and the four-element array are stored in the promise together with this
            // closure. The array order is exp, starting frame, env, globals.
            int f = 31;
            object[] c = new object[4];
            c[0] = exp;
            c[1] = a;
            c[2] = env;
            c[3] = globals;
            return d.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)e, f, c));
        }
        /// <summary>
        /// Passes straight through to MatchListExpression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchListExpression(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeFunctorCheckExpression with CallType returns null when exp does not pass the
            // functor check. The non-null result is then used as a Compound whose cdr holds the
            // call's parts.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.CallType)) != null) {
                return MatchRemainingArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Walks the call's parts after the functor. The first part is skipped and the second must
        /// match MatchPatternItem. Example: parts (F P R1 R2) skip F, match P, and pass (R1 R2) to
        /// the continuation. One or zero parts yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!a) {
                // Drops the first part, which this matcher never inspects.
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!a) {
                // Each frame produced for the second part is fed into the continuation through
                // flatmap, so failures there simply contribute no frames.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = MatchPatternItem(exp.car, cframe, env, globals);
                MatchClosure d = this;
                int e = 30;
                // The continuation receives only the remaining parts, env and globals; the frame
                // comes from the flatmapped stream itself.
                object[] b = new object[3];
                b[0] = exp.cdr;
                b[1] = env;
                b[2] = globals;
                return c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)d, e, b));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the sequence walk with exp also kept as iseg, the start of the segment, for use
        /// by continuations.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSegmentSequence(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Walks exp one element at a time, threading the frame in b. While each step gives exactly
        /// one frame the loop continues inline; the first multi-frame step switches to a flatmap
        /// continuation for the rest of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame b = cframe;
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // ReturnFrameUnchanged hands back the frame it is given, so this step never
                // narrows the match by itself.
                bool c = (object)(a = ReturnFrameUnchanged(exp.car, b, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!c) {
                    // exp is advanced before the singleton test, so the flatmap branch below
                    // passes the list that still needs matching.
                    exp = exp.cdr;
                    c = !a.isSingletonStream();
                    if (!c) {
                        // With a single solution the frame is taken directly, avoiding the
                        // creation of a continuation object.
                        b = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)a.getHead();
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = a;
                        MatchClosure g = this;
                        int h = 29;
                        // The saved array holds the rest of the list, iseg, env and globals, in
                        // that order.
                        object[] d = new object[4];
                        d[0] = exp;
                        d[1] = iseg;
                        d[2] = env;
                        d[3] = globals;
                        return f.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)g, h, d));
                    }
                } else {
                    // Reached when a step yields no frames. exp has not been advanced and is still
                    // non-nil here, so FinishMatch returns theEmptyStream.
                    return FinishMatch(exp, cframe, env, globals);
                }
            }
            // The loop exits only when exp is nil, so FinishMatch returns cframe here.
            return FinishMatch(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts any element and returns its frame argument as a one-frame answer; exp, env and
        /// globals are ignored.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameUnchanged(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Succeeds only when the whole list has been consumed. Example: nil returns cframe, while
        /// (x) returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only an element that passes the functor check for ParamListType, then binds the
        /// list after the functor as a segment. Anything else yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.ParamListType)) != null) {
                return MatchPatternSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes exp as both the list and its segment start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentVariable(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Args to a SegmentAtom over the entire exp list. Example: params (a b) binds Args
        /// to the segment a b. The assignment to cframe only changes the local parameter; the new
        /// frame is what is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Applies the same ParamListType check as MatchPatternItem, but directly to the expression
        /// being matched rather than to a call argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.ParamListType)) != null) {
                return MatchPatternTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes exp as both the list and its segment start, mirroring MatchPatternSegments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindTailSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Produces the same Args binding as BindSegmentVariable: a SegmentAtom over all of exp,
        /// added to cframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Same one-element test and Expression binding as BindSingleVariable. (x) gives a frame,
        /// and any other length gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return a;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes straight through to EvaluateAlternativeCore.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateAlternativeCore(env, globals);
        }
        /// <summary>
        /// Same flow as EvaluateCore, but matched with MatchAlternativeInterleave and with no
        /// branching on the segment's contents: every match produces one rewrite.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternativeCore(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a = env.lookupVariable(KeywordSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame c = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // As in EvaluateCore, only the first solution frame is adjoined and used.
            if (!((object)(b = MatchAlternativeInterleave(a, c, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = env.lookupVariable(KeywordSymbols.FuncallKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable g = env.lookupVariable(KeywordSymbols.IdKeyword);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound h;
                // Uses its own cache slot, IsReferenceCompound, filled once with a one-element
                // compound holding VbIsNumericFunctionName. It is independent of IsObjectCompound.
                if ((object)VisualBasicAliasTable.IsReferenceCompound != null) h = VisualBasicAliasTable.IsReferenceCompound; else {
                    h = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAliasTable.VbIsNumericFunctionName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VisualBasicAliasTable.IsReferenceCompound = h;
                }
                // The call list is the IdKeyword result followed by exactly one element: ToRes
                // applied to the GetDefaultPropsToScalar result over (Expr). EvaluateCore instead
                // appends the whole ToRes result.
                return f.apply(g.apply(h, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.ToRes).apply(env.lookupVariable(KeywordSymbols.GetDefaultPropsToScalar).apply(env.lookupVariable(KeywordSymbols.Expr).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else {
                // As in EvaluateCore, a failed match yields Compound.nil rather than
                // theEmptyStream.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        /// <summary>
        /// Mirrors MatchAndInterleave: MatchAlternativeFirst supplies the first branch now, and a
        /// GenericPromise holding a different number and the same four saved arguments supplies the
        /// second.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            b = MatchAlternativeFirst(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable d = b;
            MatchClosure e = this;
            int f = 28;
            object[] c = new object[4];
            c[0] = exp;
            c[1] = a;
            c[2] = env;
            c[3] = globals;
            return d.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)e, f, c));
        }
        /// <summary>
        /// Passes straight through to MatchAlternativeHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchAlternativeHead(exp, cframe, env, globals);
        }
        /// <summary>
        /// Same CallType functor check as MatchListExpression, leading to the alternative argument
        /// walk.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KeywordSymbols.CallType)) != null) {
                return MatchAlternativeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same shape as MatchRemainingArguments: skip the first part, match the second with
        /// MatchAlternativeItem, and flatmap the rest. Fewer than two parts yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!a) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            a = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!a) {
                // Frames from MatchAlternativeItem feed the continuation, which receives the
                // remaining parts, env and globals.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = MatchAlternativeItem(exp.car, cframe, env, globals);
                MatchClosure d = this;
                int e = 27;
                object[] b = new object[3];
                b[0] = exp.cdr;
                b[1] = env;
                b[2] = globals;
                return c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)d, e, b));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes exp as both the list and its segment start to MatchAlternativeSegmentSequence.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchAlternativeSegmentSequence(exp, exp, cframe, env, globals);
        }
    }
}
